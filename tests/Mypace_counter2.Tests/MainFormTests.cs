/*
 * Exercises MainForm by showing a real form, clicking its controls by name and reading back their
 * texts and the shared Module1 fields. Typed input goes through the input box, and PumpUntil runs
 * the message loop so the form's timer and handlers act before each assert. The constructor resets
 * Module1 before every fact, and facts run one at a time because all forms share those static
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Module1 is static, shared by every form: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mypace_counter2.Tests {

  public class MainFormTests
  {
    /// <summary>Opens the focus handlers to the test, as the window manager would call them.</summary>
    private class FocusForm : MainForm
    {
      /// <summary>
      /// Calling the deactivate and activate handlers directly lets a fact switch focus without
      /// another window taking it.
      /// </summary>
      public void LoseFocus() { this.OnFormDeactivate(this, EventArgs.Empty); }
      public void GetFocus() { this.Form_Activated(this, EventArgs.Empty); }
    }

    public MainFormTests() {
      // xUnit builds a new instance for each fact, so this clears the state the previous fact left
      // behind; sound1 returns to 1 to match the checked sound-on button.
      Module1.formfocus1 = 0;
      Module1.formfocus2 = 0;
      Module1.start1 = 0;
      Module1.count1 = 0;
      Module1.sound1 = 1;
    }

    private static T Show<T>(T form) where T : MainForm {
      form.Show();
      Application.DoEvents();
      return form;
    }

    private static Control C(Form form, string name) {
      return form.Controls[name];
    }

    private static void Click(Form form, string name) {
      ((Button)C(form, name)).PerformClick();
    }

    /// <summary>Pumps messages, so the form's timer ticks, until done or five seconds pass.</summary>
    private static void PumpUntil(Func<bool> done) {
      // The deadline keeps a fact from hanging: when time runs out the loop simply returns and the
      // next assert reports the failure.
      DateTime end = DateTime.Now.AddSeconds(5);
      while (!done() && DateTime.Now < end) {
        Application.DoEvents();
        System.Threading.Thread.Sleep(20);
      }
    }

    private static void Type(Form form, string text) {
      Control box = C(form, "textBox_kbinput");
      box.Text = text;
      // Waits for the form to empty the box again, which the fact takes as proof the text was
      // handled; if the box never clears, the wait ends after five seconds.
      PumpUntil(() => box.Text == "");
    }

    [Fact]
    public void Start_OpensTheFormWithPictureIconAndTodaysDate() {
      using (MainForm form = Show(new MainForm())) {
        Assert.Equal("Mypace_counter_f", form.Text);
        Assert.NotNull(((PictureBox)C(form, "pictureBox1")).Image);
        Assert.NotNull(form.Icon);
        string today = DateTime.Now.ToString("yyyy/MM/dd");
        // The date label may be filled in on a later timer tick, so the fact waits for it.
        PumpUntil(() => C(form, "label_date").Text == today);
        Assert.Equal(today, C(form, "label_date").Text);
      }
    }

    [Fact]
    public void StartSession_ShowsZeroAndTheStartTime() {
      using (MainForm form = Show(new MainForm())) {
        Click(form, "btn_start");
        Assert.Equal("0", C(form, "textBox_count").Text);
        TimeSpan since = DateTime.Now - DateTime.Parse(C(form, "label_stime").Text);
        Assert.InRange(since.TotalSeconds, 0, 5);
      }
    }

    [Fact]
    public void Count_CountsSpacesOnlyWhileASessionRuns() {
      using (MainForm form = Show(new MainForm())) {
        Type(form, "  ");
        Assert.Equal(0, Module1.count1);
        Click(form, "btn_start");
        Type(form, "  a");
        // Of the three typed characters only the two spaces count, so the box shows 2.
        Assert.Equal("2", C(form, "textBox_count").Text);
        Assert.NotEqual("", C(form, "label_ctime").Text);
        Assert.Matches(@"^\d\d:\d\d:\d\d$", C(form, "label_diftime").Text);
        Assert.Matches(@"^\d+\.\d秒$", C(form, "label_avetime").Text);
      }
    }

    [Fact]
    public void Stop_EndsCountingAndKeepsTheCount() {
      using (MainForm form = Show(new MainForm())) {
        Click(form, "btn_start");
        Type(form, " ");
        Click(form, "btn_stop");
        Type(form, "   ");
        Assert.Equal(1, Module1.count1);
        Assert.Equal("1", C(form, "textBox_count").Text);
      }
    }

    [Fact]
    public void Sound_RadioButtonsSwitchSound1() {
      using (MainForm form = Show(new MainForm())) {
        RadioButton on = (RadioButton)C(form, "radioButton_soundon");
        RadioButton off = (RadioButton)C(form, "radioButton_soundoff");
        off.PerformClick();
        Assert.Equal(0, Module1.sound1);
        Assert.False(on.Checked);
        on.PerformClick();
        Assert.Equal(1, Module1.sound1);
        Assert.False(off.Checked);
      }
    }

    [Fact]
    public void Close_IsRefusedWhileASessionHasCounts() {
      using (MainForm form = Show(new MainForm()))
      using (Timer dismiss = new Timer { Interval = 200 }) {
        int shown = 0;
        dismiss.Tick += (s, e) => {
          foreach (Form open in Application.OpenForms) {
            if (open.Text == "注意") {
              shown++;
              open.Close();
              break;
            }
          }
        };
        dismiss.Start();
        Click(form, "btn_start");
        Type(form, " ");
        Click(form, "btn_close");
        form.Close();
        // Two warnings, one from the close button and one from Close, with the form still visible,
        // show that both paths refuse while counts exist.
        Assert.Equal(2, shown);
        Assert.True(form.Visible);
        Click(form, "btn_stop");
        Click(form, "btn_close");
        Assert.False(form.Visible);
      }
    }

    [Fact]
    public void FocusWarning_ShowsWhileFocusIsLost() {
      using (FocusForm form = Show(new FocusForm())) {
        Control label8 = C(form, "label8");
        form.GetFocus();
        form.LoseFocus();
        Assert.Equal(Color.Pink, C(form, "textBox_kbinput").BackColor);
        // The warning text is visible only when its colours differ, which may happen on a later
        // tick, so the fact pumps until they do.
        PumpUntil(() => label8.ForeColor != label8.BackColor);
        Assert.NotEqual(label8.BackColor, label8.ForeColor);
        form.GetFocus();
        Assert.Equal(Color.White, C(form, "textBox_kbinput").BackColor);
        Assert.Equal(label8.BackColor, label8.ForeColor);
      }
    }
  }
}
