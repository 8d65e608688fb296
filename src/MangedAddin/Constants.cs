/*
 * Holds the root name for the add-in's localizable string resources.
 */
namespace MangedAddin
{
    public class Constants
    {
        public const string LOCALIZABLE_STRINGS_RESOURCES_ROOT = "MangedAddin.Resources";
    }
}
