/*
 * Declares a static CreateNewModel method; calling it has no effect.
 */
namespace MangedAddin.Tools
{
    public class DGNModelTool
    {

        public static void CreateNewModel()
        {

        }
    }
}
