/*
 * Declares an empty public class with no members.
 */
using System.Data.SqlClient;

namespace PzryeriLib
{
    public class Libary
    {

    }
}
