/*
 * Runs a stair-climbing counter window. While a session is on, each space typed into
 * textBox_kbinput adds one to a count, which timer1 picks up every 300 ms along with the elapsed
 * time and the seconds per count. btn_start and btn_stop switch Module1.start1, and together with
 * count1 that flag decides whether the form may close. The focus handlers keep keystrokes going to
 * the input box and use Module1.formfocus1 and formfocus2 to flag a lost focus. All session state
 * lives in Module1 fields rather than in the form.
 */
using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Windows.Forms;
using global::System.Data;
using global::System.Drawing;
using global::System.Xml;

using msclr.interop;
namespace Mypace_counter2 {

  public partial class MainForm : global::System.Windows.Forms.Form
  {
    private global::System.Windows.Forms.Button btn_start;
    private global::System.Windows.Forms.TextBox textBox_count;
    private global::System.Windows.Forms.Button btn_stop;
    private global::System.Windows.Forms.Button btn_close;
    private global::System.Windows.Forms.Timer timer1;
    /// <summary>
    /// Receives the typed spaces; each tick counts them and then empties the box.
    /// </summary>
    private global::System.Windows.Forms.TextBox textBox_kbinput;
    private global::System.Windows.Forms.Label label_date;
    private global::System.Windows.Forms.Label label_stime;
    private global::System.Windows.Forms.Label label_ctime;
    private global::System.Windows.Forms.Label label_diftime;
    private global::System.Windows.Forms.Label label1;
    private global::System.Windows.Forms.Label label2;
    private global::System.Windows.Forms.Label label3;
    private global::System.Windows.Forms.Label label4;
    private global::System.Windows.Forms.Label label5;
    private global::System.Windows.Forms.PictureBox pictureBox1;
    private global::System.Windows.Forms.Label label_avetime;
    private global::System.Windows.Forms.Label label6;
    private global::System.Windows.Forms.Label label7;
    private global::System.Windows.Forms.RadioButton radioButton_soundon;
    private global::System.Windows.Forms.RadioButton radioButton_soundoff;
    /// <summary>
    /// Lost-focus warning: while the form is active it takes the form's colour, and the tick turns
    /// it red.
    /// </summary>
    private global::System.Windows.Forms.Label label8;
    /// <summary>
    /// Owns timer1, so disposing this container in ReleaseComponents also stops the timer.
    /// </summary>
    private global::System.ComponentModel.IContainer components;
    
    /// <summary>
    /// If InitializeComponent or a handler hookup throws, constructed stays false and the finally
    /// block disposes the half-built form before the exception leaves.
    /// </summary>
    public MainForm() {
      bool constructed = false;
      try {
        this.InitializeComponent();
        this.Text = @"Mypace_counter_f";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Deactivate += new global::System.EventHandler(this.OnFormDeactivate);
        this.Activated += new global::System.EventHandler(this.Form_Activated);
        this.textBox_kbinput.Leave += new global::System.EventHandler(this.textBox_kbinput_Leave);
        global::System.GC.KeepAlive(this);
        constructed = true;
      }
      
      finally {
        if (!constructed) {
          base.Dispose(true);
        }
      }
    }
    
    /// <summary>
    /// Skipped while formfocus1 is 1, which the code sets around its own message boxes and when
    /// closing, so those do not count as lost focus. Otherwise the box turns pink and formfocus2
    /// tells the next tick to redden label8.
    /// </summary>
    protected void OnFormDeactivate(object sender, global::System.EventArgs e) {
      if (global::Module1.formfocus1 != 1) {
        this.textBox_kbinput.BackColor = global::System.Drawing.Color.Pink;
        global::Module1.formfocus2 = 1;
      }
      
      global::System.GC.KeepAlive(this);
    }
    
    protected void Form_Activated(object sender, global::System.EventArgs e) {
      //ActiveにならないのでとりあえずLabel8はActivate
      this.label8.BackColor = global::System.Drawing.SystemColors.GradientActiveCaption;
      // Both colours of label8 equal the form's GradientActiveCaption back colour, so its text
      // blends into the form until a tick reddens it again.
      this.label8.ForeColor = global::System.Drawing.SystemColors.GradientActiveCaption;
      this.textBox_kbinput.BackColor = global::System.Drawing.Color.White;
      global::Module1.formfocus2 = 0;
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Focus is pulled straight back whenever the box loses it, so spaces keep landing in it after
    /// other controls are clicked.
    /// </summary>
    private void textBox_kbinput_Leave(object sender, global::System.EventArgs e) {
      this.textBox_kbinput.Focus();
      //フォーカスを取り戻す
      this.textBox_kbinput.BackColor = global::System.Drawing.Color.White;
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Cancels closing while CheckCondition reports a session still counting. formfocus1 is 1 only
    /// around the message box, so that box's deactivation does not trip the pink warning.
    /// </summary>
    private void MainForm_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e) {
      if (!this.CheckCondition()) {
        e.Cancel = true;
        global::Module1.formfocus1 = 1;
        global::System.Windows.Forms.MessageBox.Show(@"まだ停止ボタンが押されていないため、フォームを閉じることができません！", @"注意");
        this.textBox_kbinput.Focus();
        global::Module1.formfocus1 = 0;
      }
      
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Closing is allowed when no session runs (start1 is 0) or a started session has counted
    /// nothing (count1 is 0). For example, start1 1 with count1 5 returns false. formfocus1 is set
    /// on success so deactivation while closing raises no warning, and it is not reset afterwards.
    /// </summary>
    private bool CheckCondition() {
      if (global::Module1.start1 == 0) {
        global::Module1.formfocus1 = 1;
        return true;
      }
      
      if (global::Module1.count1 == 0) {
        global::Module1.formfocus1 = 1;
        return true;
      }
      
      return false;
    }
    
    private void ReleaseComponents() {
      if (this.components != null) {
        this.components.Dispose();
      }
      
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// timer1 starts enabled at 300 ms, so ticks run before Start is pressed. The input box has IME
    /// disabled and a 16-character limit, which caps the spaces a single tick can count.
    /// </summary>
    private void InitializeComponent() {
      this.components = new global::System.ComponentModel.Container();
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Mypace_counter2.MainForm));
      this.btn_start = new global::System.Windows.Forms.Button();
      this.textBox_count = new global::System.Windows.Forms.TextBox();
      this.btn_stop = new global::System.Windows.Forms.Button();
      this.btn_close = new global::System.Windows.Forms.Button();
      this.timer1 = new global::System.Windows.Forms.Timer(this.components);
      this.textBox_kbinput = new global::System.Windows.Forms.TextBox();
      this.label_date = new global::System.Windows.Forms.Label();
      this.label_stime = new global::System.Windows.Forms.Label();
      this.label_ctime = new global::System.Windows.Forms.Label();
      this.label_diftime = new global::System.Windows.Forms.Label();
      this.label1 = new global::System.Windows.Forms.Label();
      this.label2 = new global::System.Windows.Forms.Label();
      this.label3 = new global::System.Windows.Forms.Label();
      this.label4 = new global::System.Windows.Forms.Label();
      this.label5 = new global::System.Windows.Forms.Label();
      this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
      this.label_avetime = new global::System.Windows.Forms.Label();
      this.label6 = new global::System.Windows.Forms.Label();
      this.label7 = new global::System.Windows.Forms.Label();
      this.radioButton_soundon = new global::System.Windows.Forms.RadioButton();
      this.radioButton_soundoff = new global::System.Windows.Forms.RadioButton();
      this.label8 = new global::System.Windows.Forms.Label();
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      this.btn_start.Font = new global::System.Drawing.Font(@"MS UI Gothic", 20.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.btn_start.Location = new global::System.Drawing.Point(207, 210);
      this.btn_start.Name = @"btn_start";
      this.btn_start.Size = new global::System.Drawing.Size(110, 64);
      this.btn_start.TabIndex = 0;
      this.btn_start.TabStop = false;
      this.btn_start.Text = @"開始";
      this.btn_start.UseVisualStyleBackColor = true;
      this.btn_start.Click += new global::System.EventHandler(this.btn_start_Click);
      this.textBox_count.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
      this.textBox_count.Font = new global::System.Drawing.Font(@"Microsoft Sans Serif", 72F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(0)));
      this.textBox_count.Location = new global::System.Drawing.Point(206, 62);
      this.textBox_count.MaxLength = 4;
      this.textBox_count.Name = @"textBox_count";
      this.textBox_count.ReadOnly = true;
      this.textBox_count.Size = new global::System.Drawing.Size(228, 116);
      this.textBox_count.TabIndex = 1;
      this.textBox_count.TabStop = false;
      this.textBox_count.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
      this.btn_stop.Font = new global::System.Drawing.Font(@"MS UI Gothic", 20.25F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.btn_stop.Location = new global::System.Drawing.Point(355, 210);
      this.btn_stop.Name = @"btn_stop";
      this.btn_stop.Size = new global::System.Drawing.Size(110, 64);
      this.btn_stop.TabIndex = 2;
      this.btn_stop.TabStop = false;
      this.btn_stop.Text = @"停止";
      this.btn_stop.UseVisualStyleBackColor = true;
      this.btn_stop.Click += new global::System.EventHandler(this.btn_stop_Click);
      this.btn_close.Font = new global::System.Drawing.Font(@"MS UI Gothic", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.btn_close.Location = new global::System.Drawing.Point(688, 332);
      this.btn_close.Name = @"btn_close";
      this.btn_close.Size = new global::System.Drawing.Size(77, 42);
      this.btn_close.TabIndex = 3;
      this.btn_close.TabStop = false;
      this.btn_close.Text = @"閉じる";
      this.btn_close.UseVisualStyleBackColor = true;
      this.btn_close.Click += new global::System.EventHandler(this.btn_close_Click);
      this.timer1.Enabled = true;
      this.timer1.Interval = 300;
      this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
      this.textBox_kbinput.Font = new global::System.Drawing.Font(@"MS UI Gothic", 14.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.textBox_kbinput.ImeMode = global::System.Windows.Forms.ImeMode.Disable;
      this.textBox_kbinput.Location = new global::System.Drawing.Point(206, 340);
      this.textBox_kbinput.MaxLength = 16;
      this.textBox_kbinput.Name = @"textBox_kbinput";
      this.textBox_kbinput.Size = new global::System.Drawing.Size(75, 26);
      this.textBox_kbinput.TabIndex = 4;
      this.label_date.CausesValidation = false;
      this.label_date.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label_date.Location = new global::System.Drawing.Point(573, 19);
      this.label_date.Name = @"label_date";
      this.label_date.Size = new global::System.Drawing.Size(203, 32);
      this.label_date.TabIndex = 9;
      this.label_date.Text = @"date";
      this.label_date.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
      this.label_stime.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
      this.label_stime.CausesValidation = false;
      this.label_stime.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label_stime.Location = new global::System.Drawing.Point(624, 62);
      this.label_stime.Name = @"label_stime";
      this.label_stime.Size = new global::System.Drawing.Size(153, 32);
      this.label_stime.TabIndex = 10;
      this.label_stime.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
      this.label_ctime.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
      this.label_ctime.CausesValidation = false;
      this.label_ctime.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label_ctime.Location = new global::System.Drawing.Point(624, 106);
      this.label_ctime.Name = @"label_ctime";
      this.label_ctime.Size = new global::System.Drawing.Size(153, 32);
      this.label_ctime.TabIndex = 11;
      this.label_ctime.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
      this.label_diftime.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
      this.label_diftime.CausesValidation = false;
      this.label_diftime.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label_diftime.Location = new global::System.Drawing.Point(624, 148);
      this.label_diftime.Name = @"label_diftime";
      this.label_diftime.Size = new global::System.Drawing.Size(153, 32);
      this.label_diftime.TabIndex = 12;
      this.label_diftime.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
      this.label1.AutoSize = true;
      this.label1.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label1.Location = new global::System.Drawing.Point(543, 65);
      this.label1.Name = @"label1";
      this.label1.Size = new global::System.Drawing.Size(77, 21);
      this.label1.TabIndex = 13;
      this.label1.Text = @"スタート";
      this.label2.AutoSize = true;
      this.label2.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label2.Location = new global::System.Drawing.Point(544, 109);
      this.label2.Name = @"label2";
      this.label2.Size = new global::System.Drawing.Size(76, 21);
      this.label2.TabIndex = 14;
      this.label2.Text = @"カウント";
      this.label3.AutoSize = true;
      this.label3.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label3.Location = new global::System.Drawing.Point(499, 151);
      this.label3.Name = @"label3";
      this.label3.Size = new global::System.Drawing.Size(121, 21);
      this.label3.TabIndex = 15;
      this.label3.Text = @"かかった時間";
      this.label4.AutoSize = true;
      this.label4.Font = new global::System.Drawing.Font(@"MS UI Gothic", 27.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label4.Location = new global::System.Drawing.Point(438, 139);
      this.label4.Name = @"label4";
      this.label4.Size = new global::System.Drawing.Size(54, 37);
      this.label4.TabIndex = 16;
      this.label4.Text = @"回";
      this.label5.AutoSize = true;
      this.label5.Font = new global::System.Drawing.Font(@"MS UI Gothic", 27.75F, global::System.Drawing.FontStyle.Italic, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label5.ForeColor = global::System.Drawing.Color.Navy;
      this.label5.Location = new global::System.Drawing.Point(64, 13);
      this.label5.Name = @"label5";
      this.label5.Size = new global::System.Drawing.Size(445, 37);
      this.label5.TabIndex = 17;
      this.label5.Text = @"マイペース階段昇降カウンター";
      this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject(@"pictureBox1.Image")));
      this.pictureBox1.Location = new global::System.Drawing.Point(13, 75);
      this.pictureBox1.Name = @"pictureBox1";
      this.pictureBox1.Size = new global::System.Drawing.Size(174, 283);
      this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 18;
      this.pictureBox1.TabStop = false;
      this.label_avetime.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
      this.label_avetime.CausesValidation = false;
      this.label_avetime.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label_avetime.Location = new global::System.Drawing.Point(624, 191);
      this.label_avetime.Name = @"label_avetime";
      this.label_avetime.Size = new global::System.Drawing.Size(153, 32);
      this.label_avetime.TabIndex = 19;
      this.label_avetime.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
      this.label6.AutoSize = true;
      this.label6.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label6.Location = new global::System.Drawing.Point(478, 195);
      this.label6.Name = @"label6";
      this.label6.Size = new global::System.Drawing.Size(142, 21);
      this.label6.TabIndex = 20;
      this.label6.Text = @"平均時間／回";
      this.label7.AutoSize = true;
      this.label7.Font = new global::System.Drawing.Font(@"MS UI Gothic", 14.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label7.ForeColor = global::System.Drawing.Color.RoyalBlue;
      this.label7.Location = new global::System.Drawing.Point(284, 344);
      this.label7.Name = @"label7";
      this.label7.Size = new global::System.Drawing.Size(365, 19);
      this.label7.TabIndex = 21;
      this.label7.Text = @"← Ｋ／Ｂ  スペース  キー で COUNT UP！";
      this.radioButton_soundon.AutoSize = true;
      this.radioButton_soundon.Checked = true;
      this.radioButton_soundon.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.radioButton_soundon.Location = new global::System.Drawing.Point(648, 243);
      this.radioButton_soundon.Name = @"radioButton_soundon";
      this.radioButton_soundon.Size = new global::System.Drawing.Size(133, 25);
      this.radioButton_soundon.TabIndex = 22;
      this.radioButton_soundon.TabStop = true;
      this.radioButton_soundon.Text = @"カウント音on";
      this.radioButton_soundon.UseVisualStyleBackColor = true;
      this.radioButton_soundon.CheckedChanged += new global::System.EventHandler(this.radioButton_soundon_CheckedChanged);
      this.radioButton_soundoff.AutoSize = true;
      this.radioButton_soundoff.Font = new global::System.Drawing.Font(@"MS UI Gothic", 15.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.radioButton_soundoff.ForeColor = global::System.Drawing.SystemColors.ControlText;
      this.radioButton_soundoff.Location = new global::System.Drawing.Point(648, 268);
      this.radioButton_soundoff.Name = @"radioButton_soundoff";
      this.radioButton_soundoff.Size = new global::System.Drawing.Size(134, 25);
      this.radioButton_soundoff.TabIndex = 23;
      this.radioButton_soundoff.Text = @"カウント音off";
      this.radioButton_soundoff.UseVisualStyleBackColor = true;
      this.radioButton_soundoff.CheckedChanged += new global::System.EventHandler(this.radioButton_soundoff_CheckedChanged);
      this.label8.Font = new global::System.Drawing.Font(@"MS UI Gothic", 20.25F, (global::System.Drawing.FontStyle.Bold | global::System.Drawing.FontStyle.Italic), global::System.Drawing.GraphicsUnit.Point, ((global::System.Byte)(128)));
      this.label8.ForeColor = global::System.Drawing.SystemColors.ActiveCaptionText;
      this.label8.Location = new global::System.Drawing.Point(209, 286);
      this.label8.Name = @"label8";
      this.label8.Size = new global::System.Drawing.Size(422, 43);
      this.label8.TabIndex = 24;
      this.label8.Text = @"フォーカスを戻してください !!";
      this.label8.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
      this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = global::System.Drawing.SystemColors.GradientActiveCaption;
      this.ClientSize = new global::System.Drawing.Size(789, 393);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.radioButton_soundoff);
      this.Controls.Add(this.radioButton_soundon);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label_avetime);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label_diftime);
      this.Controls.Add(this.label_ctime);
      this.Controls.Add(this.label_stime);
      this.Controls.Add(this.label_date);
      this.Controls.Add(this.textBox_kbinput);
      this.Controls.Add(this.btn_close);
      this.Controls.Add(this.btn_stop);
      this.Controls.Add(this.textBox_count);
      this.Controls.Add(this.btn_start);
      this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((global::System.Drawing.Icon)(resources.GetObject(@"$this.Icon")));
      this.Name = @"MainForm";
      this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = @"MainForm";
      this.TopMost = true;
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    
    /// <summary>
    /// Applies the same test as CheckCondition before calling Close, so the FormClosing check then
    /// passes. On refusal it shows the warning and refocuses the input box.
    /// </summary>
    private void btn_close_Click(object sender, global::System.EventArgs e) {
      if (global::Module1.start1 == 0) {
        global::Module1.formfocus1 = 1;
        this.Close();
      }
      else if (global::Module1.count1 == 0) {
        global::Module1.formfocus1 = 1;
        this.Close();
      }
      else {
        global::Module1.formfocus1 = 1;
        global::System.Windows.Forms.MessageBox.Show(@"まだ停止ボタンが押されていないため、フォームを閉じることができません！", @"注意");
        this.textBox_kbinput.Focus();
        global::Module1.formfocus1 = 0;
      }
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// The sound1 test acts only on a real change. Unchecking soundoff here raises its handler,
    /// which finds sound1 still 0 and only refocuses. TabStop is cleared so tabbing skips the
    /// button.
    /// </summary>
    private void radioButton_soundon_CheckedChanged(object sender, global::System.EventArgs e) {
      if (global::Module1.sound1 == 0) {
        this.radioButton_soundoff.Checked = false;
        global::Module1.sound1 = 1;
      }
      
      this.radioButton_soundon.TabStop = false;
      this.textBox_kbinput.Focus();
      //フォーカスを戻す
      global::System.GC.KeepAlive(this);
    }
    
    private void radioButton_soundoff_CheckedChanged(object sender, global::System.EventArgs e) {
      if (global::Module1.sound1 == 1) {
        this.radioButton_soundon.Checked = false;
        global::Module1.sound1 = 0;
      }
      
      this.radioButton_soundoff.TabStop = false;
      this.textBox_kbinput.Focus();
      //フォーカスを戻す
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Starts a session: the count goes back to 0 and the start time is shown.
    /// </summary>
    private void btn_start_Click(object sender, global::System.EventArgs e) {
      // Once the first count lands, start1 at 1 blocks closing. stime1 is the base for the elapsed
      // and average times the tick computes.
      global::Module1.start1 = 1;
      global::Module1.count1 = 0;
      global::Module1.stime1 = global::System.DateTime.Now;
      this.label_stime.Text = global::Module1.stime1.ToString(@"HH:mm:ss");
      this.textBox_count.Text = @"0";
      this.label_ctime.Text = @"";
      this.label_diftime.Text = @"";
      this.label_avetime.Text = @"";
      this.textBox_kbinput.Text = @"";
      this.textBox_kbinput.Focus();
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Ends the session; the count and the times stay shown, and closing is allowed again.
    /// </summary>
    private void btn_stop_Click(object sender, global::System.EventArgs e) {
      // count1 and the labels are kept. Spaces still in the box are dropped by the next tick,
      // because start1 is now 0.
      global::Module1.start1 = 0;
      this.textBox_kbinput.Focus();
      global::System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Shows today's date and, while focus is lost, label8; then empties the input box, counting
    /// each space in it while a session runs.
    /// </summary>
    private void timer1_Tick(object sender, global::System.EventArgs e) {
      // now is read once so the date, the current time and the elapsed time all agree.
      global::System.DateTime now = global::System.DateTime.Now;
      this.label_date.Text = now.ToString(@"yyyy/MM/dd");
      // formfocus2 is cleared only by Form_Activated, which also hides label8 again.
      if (global::Module1.formfocus2 == 1) {
        this.label8.ForeColor = global::System.Drawing.Color.Red;
      }
      
      // Spaces are counted as separators: "  " splits into 3 parts, giving 2, and an empty box
      // gives 1 part and 0. The box is cleared on every tick, so each space is counted once.
      int spaces = this.textBox_kbinput.Text.Split(' ').Length - 1;
      this.textBox_kbinput.Text = @"";
      if (global::Module1.start1 == 1 && spaces > 0) {
        global::Module1.count1 += spaces;
        global::System.TimeSpan diftime = now - global::Module1.stime1;
        this.textBox_count.Text = global::Module1.count1.ToString();
        this.label_ctime.Text = now.ToString(@"HH:mm:ss");
        this.label_diftime.Text = diftime.ToString(@"hh\:mm\:ss");
        // count1 is at least 1 here because spaces was positive. For example, 90 seconds after
        // start with count1 at 30 shows "3.0秒".
        this.label_avetime.Text = (diftime.TotalSeconds / global::Module1.count1).ToString(@"0.0") + @"秒";
        if (global::Module1.sound1 == 1) {
          global::System.Media.SystemSounds.Beep.Play();
        }
      }
      
      global::System.GC.KeepAlive(this);
    }
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) {
      // When disposing, components are released first, and base.Dispose still runs if that throws.
      // Otherwise only the base class is released.
      if (disposing) {
        try {
          this.ReleaseComponents();
        }
        
        finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
