/*
 * Parallel unit tables that share one index: bare labels, and suffixes written after a number.
 */
namespace GALRANIA.Common
{
    static class Unit
    {
        static internal string[] Label = new string[] { "cm", "mm", "in" };
        static internal string[] LabelInText = new string[] { " cm", " mm", "\"" };
    }
}
