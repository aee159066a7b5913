/*
 * Turns on visual styles and the default text rendering, then runs MainForm as the main window
 * until it closes.
 */
namespace Mypace_counter2 {

  internal static class Program
  {
    [global::System.STAThread]
    private static void Main() {
      global::System.Windows.Forms.Application.EnableVisualStyles();
      global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
      global::System.Windows.Forms.Application.Run(new global::Mypace_counter2.MainForm());
    }
  }
}
