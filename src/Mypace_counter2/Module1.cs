/// <summary>
/// The program's global state, shared by every handler of MainForm.
/// </summary>
public static class Module1
{
  public static int formfocus1;
  public static int formfocus2;
  public static int start1;
  public static int count1;
  // radioButton_soundon starts checked, so the count sound starts on.
  public static int sound1 = 1;
  public static global::System.DateTime stime1;
}
