/*
 * Keeps a flag and a level in static fields, shared by every DisplayPanel instance.
 */
using System.Windows.Forms;

public sealed partial class DisplayPanel : UserControl
{
    private static class StateHolder
    {
        public static bool IsEnabled;
        public static int Level;

        static StateHolder()
        {
        }
    }
}
