using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace downloads.My
{
    // The My module that the Visual Basic compiler generated for the project.
    internal static class MyProject
    {
        internal static Computer Computer { get; } = new Computer();

        internal static ApplicationBase Application { get; } = new ApplicationBase();
    }
}
