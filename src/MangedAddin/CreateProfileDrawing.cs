/*
 * Runs an interactive tool that locates one element, and if it is a shape element asks for a group
 * name and a boundary name in BoundaryForm. It then calls CaculateDis.BuildNamedBoundary with
 * those names, and only if that returns true does it call
 * BuildExaggerationProfileDrawingModelFromBoundary in the element's own model. A status message is
 * shown only when both calls succeed. The constructor is private, so InstallNewInstance is the
 * only way to start the tool, and each restart installs a fresh instance through it.
 */
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.Elements;
using MixedCommon;
using Bentley.MstnPlatformNET;


namespace MangedAddin
{
    public class CreateProfileDrawing : DgnElementSetTool
    {
        /// <summary>
        ///Private Constructor
        /// </summary>
        private CreateProfileDrawing() { }

        protected override void OnPostInstall()
        {
            NotificationManager.OutputPrompt("Please select drawing element.");
        }

        /// <summary>
        /// Returns false only when nothing is located. Any located element returns true, even if it
        /// is not a shape, the dialog is cancelled or a build call fails, and those cases show no
        /// message.
        /// </summary>
        protected override bool OnDataButton(DgnButtonEvent ev)
        {
            HitPath path = DoLocate(ev, true, 1);
            if (path == null)
            {
                return false;
            }

            Element element = path.GetHeadElement();

            if (element is ShapeElement)
            {
                BoundaryForm form = new BoundaryForm();

                if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string groupName = form.GetGroupName();
                    string boundaryName = form.GetBoundary();
                    // The hatching limits, spacing and twin-hatching flag are fixed here, not read
                    // from the dialog.
                    double maximumXYZ = 1000;
                    double minimumXYZ = -1000;
                    double hatchingSpace = 1;
                    bool createTwinHatching = true;

                    bool isSucessfully = CaculateDis.BuildNamedBoundary(element, element, groupName, "test", boundaryName, "test", 
                        maximumXYZ, minimumXYZ, hatchingSpace, createTwinHatching);

                    if(isSucessfully)
                    {
                        DgnModel drawingModel = element.DgnModel;
                        // The new model name is the group name with a fixed suffix, so group "A"
                        // gives "Atest".
                        string modelName = groupName+"test";
                        // The view number comes from the active viewport when the data button is
                        // pressed.
                        int viewNumber = Session.GetActiveViewport().ViewNumber;
                        double exaggerationMultiple = 1;
                        double finishedGround = 1;

                        bool isCreaetedSucessfully = CaculateDis.BuildExaggerationProfileDrawingModelFromBoundary(drawingModel, groupName, boundaryName, modelName, viewNumber, exaggerationMultiple, finishedGround);

                        if(isCreaetedSucessfully)
                        {
                            MessageCenter.Instance.StatusMessage = "Created successfully";
                        }
                    }

                    
                }
            }
            
            return true;
        }


        /// <summary>
        /// Returns Error for every element, so nothing is changed through the element-set modify
        /// path.
        /// </summary>
        public override StatusInt OnElementModify(Element element)
        {
            return StatusInt.Error;
        }

        protected override bool OnPostLocate(HitPath path, out string cantAcceptReason)
        {
            return base.OnPostLocate(path, out cantAcceptReason);
        }

        protected override void OnRestartTool()
        {
            // Restarting installs a new instance rather than reusing this one.
            InstallNewInstance();
        }

        public static void InstallNewInstance()
        {
            var tool = new CreateProfileDrawing();
            tool.InstallTool();
        }
    }
}
