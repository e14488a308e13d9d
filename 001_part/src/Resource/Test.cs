/*
 * Declares an internal class Test with no members.
 */
namespace 数字表决系统.Resource
{
    class Test
    {
    }
}
