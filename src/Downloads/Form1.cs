using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MyProject = downloads.My.MyProject;

namespace downloads
{
    [DesignerGenerated]
    public class Form1 : Form
    {
        [AccessedThroughProperty("TextBox1")]
        private TextBox _TextBox1;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("Button1")]
        private Button _Button1;
        [AccessedThroughProperty("RichTextBox1")]
        private RichTextBox _RichTextBox1;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("OpenFileDialog1")]
        private OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;
        [AccessedThroughProperty("TextBox2")]
        private TextBox _TextBox2;
        [AccessedThroughProperty("Button3")]
        private Button _Button3;
        [AccessedThroughProperty("PictureBox2")]
        private PictureBox _PictureBox2;
        [AccessedThroughProperty("ComboBox1")]
        private ComboBox _ComboBox1;
        [AccessedThroughProperty("Button4")]
        private Button _Button4;
        [AccessedThroughProperty("Button5")]
        private Button _Button5;
        [AccessedThroughProperty("Button6")]
        private Button _Button6;
        [AccessedThroughProperty("CheckBox1")]
        private CheckBox _CheckBox1;
        [AccessedThroughProperty("CheckBox2")]
        private CheckBox _CheckBox2;
        [AccessedThroughProperty("CheckBox3")]
        private CheckBox _CheckBox3;
        [AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("TextBox3")]
        private TextBox _TextBox3;

        private int max;
        private string[] filer;
        private int[] antal;
        private int topp;

        public Form1()
        {
            Shown += Form1_Shown;
            Load += Form1_Load;
            max = 3000;
            filer = new string[checked(max + 1)];
            antal = new int[checked(max + 1)];
            topp = -1;
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Form1));
            TextBox1 = new TextBox();
            Label1 = new Label();
            Button1 = new Button();
            RichTextBox1 = new RichTextBox();
            Label2 = new Label();
            OpenFileDialog1 = new OpenFileDialog();
            Button2 = new Button();
            TextBox2 = new TextBox();
            Button3 = new Button();
            PictureBox2 = new PictureBox();
            PictureBox1 = new PictureBox();
            ComboBox1 = new ComboBox();
            Button4 = new Button();
            Button5 = new Button();
            Button6 = new Button();
            CheckBox1 = new CheckBox();
            CheckBox2 = new CheckBox();
            CheckBox3 = new CheckBox();
            ToolTip1 = new ToolTip(components);
            Label3 = new Label();
            TextBox3 = new TextBox();
            ((ISupportInitialize)PictureBox2).BeginInit();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TextBox1.Location = new Point(11, 22);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(447, 20);
            TextBox1.TabIndex = 0;
            TextBox1.Text = "exe zip lha prg mp3 flac pdf docx rtf";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(8, 6);
            Label1.Name = "Label1";
            Label1.Size = new Size(58, 13);
            Label1.TabIndex = 1;
            Label1.Text = "Extensions";
            // 
            // Button1
            // 
            Button1.BackColor = Color.White;
            Button1.Location = new Point(131, 49);
            Button1.Name = "Button1";
            Button1.Size = new Size(89, 25);
            Button1.TabIndex = 2;
            Button1.Text = "Choose log files";
            Button1.UseVisualStyleBackColor = false;
            // 
            // RichTextBox1
            // 
            RichTextBox1.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            RichTextBox1.Location = new Point(11, 112);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.Size = new Size(523, 437);
            RichTextBox1.TabIndex = 3;
            RichTextBox1.Text = resources.GetString("RichTextBox1.Text");
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(8, 96);
            Label2.Name = "Label2";
            Label2.Size = new Size(39, 13);
            Label2.TabIndex = 4;
            Label2.Text = "Output";
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.Multiselect = true;
            // 
            // Button2
            // 
            Button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button2.BackColor = Color.White;
            Button2.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            Button2.Location = new Point(461, 21);
            Button2.Name = "Button2";
            Button2.Size = new Size(37, 22);
            Button2.TabIndex = 5;
            Button2.Text = "Save";
            Button2.UseVisualStyleBackColor = false;
            // 
            // TextBox2
            // 
            TextBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TextBox2.Location = new Point(296, 557);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new Size(175, 20);
            TextBox2.TabIndex = 7;
            // 
            // Button3
            // 
            Button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Button3.BackColor = Color.White;
            Button3.Location = new Point(478, 555);
            Button3.Name = "Button3";
            Button3.Size = new Size(57, 23);
            Button3.TabIndex = 8;
            Button3.Text = "Find";
            Button3.UseVisualStyleBackColor = false;
            // 
            // PictureBox2
            // 
            PictureBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PictureBox2.Image = My.Resources.Resources.bg30;
            PictureBox2.Location = new Point(-102, 548);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(545, 38);
            PictureBox2.TabIndex = 9;
            PictureBox2.TabStop = false;
            // 
            // PictureBox1
            // 
            PictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            PictureBox1.Image = My.Resources.Resources.bg3;
            PictureBox1.Location = new Point(88, 1);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(459, 111);
            PictureBox1.TabIndex = 6;
            PictureBox1.TabStop = false;
            // 
            // ComboBox1
            // 
            ComboBox1.BackColor = Color.White;
            ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Items.AddRange(new object[] { "names only", "path + name", "www+path+name" });
            ComboBox1.Location = new Point(11, 51);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new Size(112, 21);
            ComboBox1.TabIndex = 10;
            // 
            // Button4
            // 
            Button4.BackColor = Color.White;
            Button4.Enabled = false;
            Button4.Location = new Point(131, 80);
            Button4.Name = "Button4";
            Button4.Size = new Size(89, 25);
            Button4.TabIndex = 11;
            Button4.Text = "Re-Run";
            Button4.UseVisualStyleBackColor = false;
            // 
            // Button5
            // 
            Button5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button5.BackColor = Color.White;
            Button5.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            Button5.Location = new Point(501, 21);
            Button5.Name = "Button5";
            Button5.Size = new Size(37, 22);
            Button5.TabIndex = 12;
            Button5.Text = "Load";
            Button5.UseVisualStyleBackColor = false;
            // 
            // Button6
            // 
            Button6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button6.BackColor = Color.White;
            Button6.Enabled = false;
            Button6.Location = new Point(469, 80);
            Button6.Name = "Button6";
            Button6.Size = new Size(69, 25);
            Button6.TabIndex = 13;
            Button6.Text = "Categories";
            Button6.UseVisualStyleBackColor = false;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.BackColor = Color.Transparent;
            CheckBox1.Checked = true;
            CheckBox1.CheckState = CheckState.Checked;
            CheckBox1.Location = new Point(256, 49);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(63, 17);
            CheckBox1.TabIndex = 14;
            CheckBox1.Text = "No bots";
            ToolTip1.SetToolTip(CheckBox1, "Ignore web clients containing the words bot, spider or crawler");
            CheckBox1.UseVisualStyleBackColor = false;
            // 
            // CheckBox2
            // 
            CheckBox2.AutoSize = true;
            CheckBox2.Checked = true;
            CheckBox2.CheckState = CheckState.Checked;
            CheckBox2.Location = new Point(256, 67);
            CheckBox2.Name = "CheckBox2";
            CheckBox2.Size = new Size(91, 17);
            CheckBox2.TabIndex = 15;
            CheckBox2.Text = "No duplicates";
            ToolTip1.SetToolTip(CheckBox2, "Ignore following identical lines");
            CheckBox2.UseVisualStyleBackColor = true;
            // 
            // CheckBox3
            // 
            CheckBox3.AutoSize = true;
            CheckBox3.Checked = true;
            CheckBox3.CheckState = CheckState.Checked;
            CheckBox3.Location = new Point(256, 85);
            CheckBox3.Name = "CheckBox3";
            CheckBox3.Size = new Size(69, 17);
            CheckBox3.TabIndex = 16;
            CheckBox3.Text = "No errors";
            ToolTip1.SetToolTip(CheckBox3, "Ignore return codes 4XX and 5XX");
            CheckBox3.UseVisualStyleBackColor = true;
            // 
            // ToolTip1
            // 
            ToolTip1.AutomaticDelay = 700;
            ToolTip1.AutoPopDelay = 5000;
            ToolTip1.InitialDelay = 700;
            ToolTip1.ReshowDelay = 140;
            // 
            // Label3
            // 
            Label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Label3.AutoSize = true;
            Label3.Location = new Point(357, 50);
            Label3.Name = "Label3";
            Label3.Size = new Size(80, 13);
            Label3.TabIndex = 17;
            Label3.Text = "Only containing";
            ToolTip1.SetToolTip(Label3, "Only include lines containing this text. Useful for including just one sub directory for example.");
            // 
            // TextBox3
            // 
            TextBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            TextBox3.Location = new Point(360, 65);
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new Size(98, 20);
            TextBox3.TabIndex = 18;
            ToolTip1.SetToolTip(TextBox3, "Only include lines containing this text. Useful for including just one sub directory for example.");
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(220, 244, 255);
            ClientSize = new Size(546, 585);
            Controls.Add(TextBox3);
            Controls.Add(Label3);
            Controls.Add(CheckBox3);
            Controls.Add(CheckBox2);
            Controls.Add(CheckBox1);
            Controls.Add(Button6);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(ComboBox1);
            Controls.Add(Button3);
            Controls.Add(TextBox2);
            Controls.Add(Button2);
            Controls.Add(Label2);
            Controls.Add(RichTextBox1);
            Controls.Add(Button1);
            Controls.Add(Label1);
            Controls.Add(TextBox1);
            Controls.Add(PictureBox1);
            Controls.Add(PictureBox2);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(560, 230);
            Name = "Form1";
            Text = "Zendevex.se Downloads";
            ((ISupportInitialize)PictureBox2).EndInit();
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual TextBox TextBox1
        {
            [DebuggerNonUserCode()]
            get => _TextBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                KeyPressEventHandler __TextBox1_KeyPressEventHandler = TextBox1_KeyPress;
                EventHandler __TextBox1_DoubleClickEventHandler = TextBox1_DoubleClick;
                if (_TextBox1 is not null)
                {
                    _TextBox1.KeyPress -= __TextBox1_KeyPressEventHandler;
                    _TextBox1.DoubleClick -= __TextBox1_DoubleClickEventHandler;
                }

                _TextBox1 = value;
                if (_TextBox1 is not null)
                {
                    _TextBox1.KeyPress += __TextBox1_KeyPressEventHandler;
                    _TextBox1.DoubleClick += __TextBox1_DoubleClickEventHandler;
                }
            }
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get => _Label1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get => _Button1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button1_ClickEventHandler = Button1_Click;
                if (_Button1 is not null)
                {
                    _Button1.Click -= __Button1_ClickEventHandler;
                }

                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += __Button1_ClickEventHandler;
                }
            }
        }

        internal virtual RichTextBox RichTextBox1
        {
            [DebuggerNonUserCode()]
            get => _RichTextBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                LinkClickedEventHandler __RichTextBox1_LinkClickedEventHandler = RichTextBox1_LinkClicked;
                if (_RichTextBox1 is not null)
                {
                    _RichTextBox1.LinkClicked -= __RichTextBox1_LinkClickedEventHandler;
                }

                _RichTextBox1 = value;
                if (_RichTextBox1 is not null)
                {
                    _RichTextBox1.LinkClicked += __RichTextBox1_LinkClickedEventHandler;
                }
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get => _Label2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual OpenFileDialog OpenFileDialog1
        {
            [DebuggerNonUserCode()]
            get => _OpenFileDialog1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        internal virtual Button Button2
        {
            [DebuggerNonUserCode()]
            get => _Button2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button2_ClickEventHandler = Button2_Click;
                if (_Button2 is not null)
                {
                    _Button2.Click -= __Button2_ClickEventHandler;
                }

                _Button2 = value;
                if (_Button2 is not null)
                {
                    _Button2.Click += __Button2_ClickEventHandler;
                }
            }
        }

        internal virtual PictureBox PictureBox1
        {
            [DebuggerNonUserCode()]
            get => _PictureBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _PictureBox1 = value;
            }
        }

        internal virtual TextBox TextBox2
        {
            [DebuggerNonUserCode()]
            get => _TextBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                KeyPressEventHandler __TextBox2_KeyPressEventHandler = TextBox2_KeyPress;
                if (_TextBox2 is not null)
                {
                    _TextBox2.KeyPress -= __TextBox2_KeyPressEventHandler;
                }

                _TextBox2 = value;
                if (_TextBox2 is not null)
                {
                    _TextBox2.KeyPress += __TextBox2_KeyPressEventHandler;
                }
            }
        }

        internal virtual Button Button3
        {
            [DebuggerNonUserCode()]
            get => _Button3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button3_ClickEventHandler = Button3_Click;
                if (_Button3 is not null)
                {
                    _Button3.Click -= __Button3_ClickEventHandler;
                }

                _Button3 = value;
                if (_Button3 is not null)
                {
                    _Button3.Click += __Button3_ClickEventHandler;
                }
            }
        }

        internal virtual PictureBox PictureBox2
        {
            [DebuggerNonUserCode()]
            get => _PictureBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _PictureBox2 = value;
            }
        }

        internal virtual ComboBox ComboBox1
        {
            [DebuggerNonUserCode()]
            get => _ComboBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _ComboBox1 = value;
            }
        }

        internal virtual Button Button4
        {
            [DebuggerNonUserCode()]
            get => _Button4;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button4_ClickEventHandler = Button4_Click;
                if (_Button4 is not null)
                {
                    _Button4.Click -= __Button4_ClickEventHandler;
                }

                _Button4 = value;
                if (_Button4 is not null)
                {
                    _Button4.Click += __Button4_ClickEventHandler;
                }
            }
        }

        internal virtual Button Button5
        {
            [DebuggerNonUserCode()]
            get => _Button5;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button5_ClickEventHandler = Button5_Click;
                if (_Button5 is not null)
                {
                    _Button5.Click -= __Button5_ClickEventHandler;
                }

                _Button5 = value;
                if (_Button5 is not null)
                {
                    _Button5.Click += __Button5_ClickEventHandler;
                }
            }
        }

        internal virtual Button Button6
        {
            [DebuggerNonUserCode()]
            get => _Button6;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler __Button6_ClickEventHandler = Button6_Click;
                if (_Button6 is not null)
                {
                    _Button6.Click -= __Button6_ClickEventHandler;
                }

                _Button6 = value;
                if (_Button6 is not null)
                {
                    _Button6.Click += __Button6_ClickEventHandler;
                }
            }
        }

        internal virtual CheckBox CheckBox1
        {
            [DebuggerNonUserCode()]
            get => _CheckBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _CheckBox1 = value;
            }
        }

        internal virtual CheckBox CheckBox2
        {
            [DebuggerNonUserCode()]
            get => _CheckBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _CheckBox2 = value;
            }
        }

        internal virtual CheckBox CheckBox3
        {
            [DebuggerNonUserCode()]
            get => _CheckBox3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _CheckBox3 = value;
            }
        }

        internal virtual ToolTip ToolTip1
        {
            [DebuggerNonUserCode()]
            get => _ToolTip1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _ToolTip1 = value;
            }
        }

        internal virtual Label Label3
        {
            [DebuggerNonUserCode()]
            get => _Label3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual TextBox TextBox3
        {
            [DebuggerNonUserCode()]
            get => _TextBox3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                KeyPressEventHandler __TextBox3_KeyPressEventHandler = TextBox3_KeyPress;
                if (_TextBox3 is not null)
                {
                    _TextBox3.KeyPress -= __TextBox3_KeyPressEventHandler;
                }

                _TextBox3 = value;
                if (_TextBox3 is not null)
                {
                    _TextBox3.KeyPress += __TextBox3_KeyPressEventHandler;
                }
            }
        }


        public void run()
        {
            int position = 0;
            string lowerText, text;
            int botCount;
            double[] categoryCounts;
            string line, tail;
            int duplicateCount, nameEnd, errorCount;
            string fileName;
            bool found;
            string[] extensions;
            string extText = TextBox1.Text.Trim();
            while (extText.Contains("  "))
            {
                int spacePos = Strings.InStr(extText, "  ");
                extText = Strings.Left(extText, spacePos) + Strings.Right(extText, checked(Strings.Len(extText) - spacePos - 1));
            }

            TextBox1.Text = extText;
            extensions = extText.Split(' ');
            categoryCounts = new double[checked(extensions.Count() + 1)];
            var loopTo = checked(extensions.Count() - 1);
            for (int extIndex = 0; extIndex <= loopTo; extIndex = checked(extIndex + 1))
            {
                extensions[extIndex] = extensions[extIndex].Trim().ToLower() + " ";
                if (Operators.CompareString(Strings.Left(extensions[extIndex], 1), ".", false) != 0)
                {
                    extensions[extIndex] = "." + extensions[extIndex];
                }
            }

            string previousLine;
            line = "";
            previousLine = "-";
            topp = -1;
            string separator = "/";
            int mode = ComboBox1.SelectedIndex;
            if (mode > 0)
            {
                separator = "//";
            }

            bool ignoreBots = CheckBox1.CheckState != CheckState.Unchecked,
                ignoreDuplicates = CheckBox2.CheckState != CheckState.Unchecked,
                ignoreErrors = CheckBox3.CheckState != CheckState.Unchecked;
            botCount = 0;
            duplicateCount = 0;
            errorCount = 0;
            int lineBegin;
            int slashPos;
            int swapCount;
            string swapName;
            string filter = TextBox3.Text.ToLower();
            RichTextBox1.Clear();
            Stopwatch oStopWatch = new();
            oStopWatch.Start();
            foreach (string logFile in OpenFileDialog1.FileNames)
            {
                RichTextBox1.AppendText("Analysing " + logFile + "\n");
                RichTextBox1.Update();
                text = My.MyProject.Computer.FileSystem.ReadAllText(logFile).Replace("%27", "'");
                lowerText = text.ToLower() + "\n";
                var loopToExt = checked(extensions.Count() - 1);
                for (int extIndex = 0; extIndex <= loopToExt; extIndex = checked(extIndex + 1))
                {
                    string ext = extensions[extIndex];
                    previousLine = "";
                    position = Strings.InStr(checked(position + 1), lowerText, ext);
                    while (position != 0)
                    {
                        lineBegin = Strings.InStrRev(lowerText, "\n", position);
                        if (lineBegin == 0)
                        {
                            lineBegin = 1;
                        }

                        line = Strings.Mid(lowerText, lineBegin, checked(position - lineBegin)).TrimStart('\n');
                        if (!line.Contains("get "))
                        {
                            position = Strings.InStr(checked(position + 1), lowerText, ext);
                            continue;
                        }

                        if (Operators.CompareString(filter, "", false) != 0)
                        {
                            if (!line.Contains(filter))
                            {
                                position = Strings.InStr(checked(position + 1), lowerText, ext);
                                continue;
                            }
                        }

                        if (ignoreDuplicates)
                        {
                            if (Operators.CompareString(line, previousLine, false) == 0)
                            {
                                duplicateCount = checked(duplicateCount + 1);
                                position = Strings.InStr(checked(position + 1), lowerText, ext);
                                continue;
                            }

                            previousLine = line;
                        }

                        if (ignoreBots)
                        {
                            lineBegin = Strings.InStr(checked(position + 1), lowerText, "\n");
                            int tailStart = checked(position + Strings.Len(ext));
                            tail = Strings.Mid(lowerText, tailStart, checked(lineBegin - tailStart - 1)).TrimEnd('"');
                            tailStart = Strings.InStrRev(tail, "\"");
                            if (Strings.InStr(tailStart, tail, "bot") > 0)
                            {
                                botCount = checked(botCount + 1);
                                position = Strings.InStr(lineBegin, lowerText, ext);
                                continue;
                            }

                            if (Strings.InStr(tailStart, tail, "crawl") > 0)
                            {
                                botCount = checked(botCount + 1);
                                position = Strings.InStr(lineBegin, lowerText, ext);
                                continue;
                            }

                            if (Strings.InStr(tailStart, tail, "spider") > 0)
                            {
                                botCount = checked(botCount + 1);
                                position = Strings.InStr(lineBegin, lowerText, ext);
                                continue;
                            }
                        }

                        if (ignoreErrors)
                        {
                            tail = Strings.Mid(lowerText, checked(position + Strings.Len(ext) + 10), 1);
                            if (Operators.CompareString(tail, "4", false) == 0 |
                                Operators.CompareString(tail, "5", false) == 0)
                            {
                                errorCount = checked(errorCount + 1);
                                position = Strings.InStr(checked(position + 1), lowerText, ext);
                                continue;
                            }
                        }

                        nameEnd = checked(position + Strings.Len(ext));
                        slashPos = Strings.InStrRev(lowerText, separator, position);
                        categoryCounts[extIndex] = categoryCounts[extIndex] + 1.0;
                        fileName = checked(Strings.Mid(text, slashPos + 1, nameEnd - slashPos - 1));
                        if (mode == 2 && Strings.InStr(fileName, "/www.") != 1)
                        {
                            fileName = "/www." + Strings.Right(fileName, checked(Strings.Len(fileName) - 1));
                        }

                        if (mode > 0)
                        {
                            fileName = "http:/" + fileName;
                        }

                        found = false;
                        foreach (int fileIndex in Enumerable.Range(0, topp + 1))
                        {
                            if (Operators.CompareString(filer[fileIndex], fileName, false) == 0)
                            {
                                antal[fileIndex] = checked(antal[fileIndex] + 1);
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            topp = checked(topp + 1);
                            if (topp >= max)
                            {
                                max = checked(max + 1000);
                                filer = (string[])Utils.CopyArray(filer, new string[checked(max + 1)]);
                                antal = (int[])Utils.CopyArray(antal, new int[checked(max + 1)]);
                            }

                            filer[topp] = fileName;
                            antal[topp] = 1;
                        }

                        position = Strings.InStr(checked(position + 1), lowerText, ext);
                    }
                }
            }

            oStopWatch.Stop();
            RichTextBox1.AppendText("\n");
            RichTextBox1.AppendText("Analyse took " + (oStopWatch.ElapsedMilliseconds / 1000.0d).ToString() +
                                    " seconds.\n\n");
            if (botCount > 0)
            {
                RichTextBox1.AppendText("Ignored bot results: " + botCount + "\n");
            }

            if (duplicateCount > 0)
            {
                RichTextBox1.AppendText("Ignored duplicate results: " + duplicateCount + "\n");
            }

            if (errorCount > 0)
            {
                RichTextBox1.AppendText("Ignored error results: " + errorCount + "\n");
            }

            if (checked(errorCount + duplicateCount + botCount) > 0)
            {
                RichTextBox1.AppendText("Removed results totally: " + checked(errorCount + duplicateCount + botCount) + "\n");
            }

            RichTextBox1.AppendText("\n\nALL DOWNLOADS\n\n");
            var loopTo2 = topp;
            for (int outer = 0; outer <= loopTo2; outer = checked(outer + 1))
            {
                var loopTo3 = topp;
                for (int inner = checked(outer + 1); inner <= loopTo3; inner = checked(inner + 1))
                {
                    if (antal[inner] > antal[outer])
                    {
                        swapCount = antal[inner];
                        swapName = filer[inner];
                        antal[inner] = antal[outer];
                        filer[inner] = filer[outer];
                        antal[outer] = swapCount;
                        filer[outer] = swapName;
                    }
                }
            }

            var loopTo4 = topp;
            for (int fileIndex = 0; fileIndex <= loopTo4; fileIndex = checked(fileIndex + 1))
            {
                RichTextBox1.AppendText(antal[fileIndex] + "\t" + filer[fileIndex].Trim() + "\n");
            }

            var loopTo5 = checked(extensions.Count() - 1);
            for (int outer = 0; outer <= loopTo5; outer = checked(outer + 1))
            {
                var loopTo6 = checked(extensions.Count() - 1);
                for (int inner = checked(outer + 1); inner <= loopTo6; inner = checked(inner + 1))
                {
                    if (categoryCounts[inner] > categoryCounts[outer])
                    {
                        swapCount = checked((int)Math.Round(categoryCounts[inner]));
                        swapName = extensions[inner];
                        categoryCounts[inner] = categoryCounts[outer];
                        extensions[inner] = extensions[outer];
                        categoryCounts[outer] = swapCount;
                        extensions[outer] = swapName;
                    }
                }
            }

            RichTextBox1.AppendText("\n\n");
            RichTextBox1.AppendText("CATEGORIES\n\n");
            int total = 0;
            var loopTo7 = checked(extensions.Count() - 1);
            for (int extIndex = 0; extIndex <= loopTo7; extIndex = checked(extIndex + 1))
            {
                if (categoryCounts[extIndex] > 0.0d)
                {
                    total = checked((int)Math.Round(total + categoryCounts[extIndex]));
                    RichTextBox1.AppendText(categoryCounts[extIndex] + "\t" + extensions[extIndex].Trim() + "\n");
                }
            }

            RichTextBox1.AppendText(total + "\tTOTAL\n");
            RichTextBox1.AppendText("\n\nSUB GROUPS");
            var loopTo8 = checked(extensions.Count() - 1);
            for (int extIndex = 0; extIndex <= loopTo8; extIndex = checked(extIndex + 1))
            {
                if (categoryCounts[extIndex] > 0.0d)
                {
                    RichTextBox1.AppendText("\n\n");
                    RichTextBox1.AppendText(categoryCounts[extIndex] + "\t" + extensions[extIndex].ToUpper().Trim() + "\n");
                    var loopTo9 = topp;
                    for (int fileIndex = 0; fileIndex <= loopTo9; fileIndex = checked(fileIndex + 1))
                    {
                        if (filer[fileIndex].Length > extensions[extIndex].Length &&
                            Operators.CompareString(Strings.Right(filer[fileIndex], extensions[extIndex].Length), extensions[extIndex],
                                true) == 0)
                        {
                            RichTextBox1.AppendText(antal[fileIndex] + "\t" + filer[fileIndex].Trim() + "\n");
                        }
                    }
                }
            }

            RichTextBox1.AppendText("\n\nCopy and paste into Excel (or whatever). ");
            RichTextBox1.AppendText(
                "Generated with \"Zendevex.se Downloads\" - http://www.zendevex.example/software/ - A simple, free and fast Apache web log analyser. If you use this program then please buy some of my music at http://www.zendevex.example");
            Button4.Enabled = true;
            Button6.Enabled = true;
            RichTextBox1.Select(0, 0);
            RichTextBox1.Focus();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            valj();
        }

        public void valj()
        {
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                run();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            loada();
            ComboBox1.SelectedIndex = 0;
        }

        public void loada()
        {
            try
            {
                TextBox1.Text = My.MyProject.Computer.FileSystem.ReadAllText(My.MyProject.Application.Info.DirectoryPath +
                                                                             "\\ZendevexDL_settings");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                TextBox1.Text = "exe zip lha prg mp3 flac pdf docx rtf";
                ProjectData.ClearProjectError();
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            try
            {
                My.MyProject.Computer.FileSystem.WriteAllText(My.MyProject.Application.Info.DirectoryPath +
                                                              "\\ZendevexDL_settings", TextBox1.Text, false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Error saving");
                ProjectData.ClearProjectError();
            }
        }

        private void RichTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            find(0);
        }

        public void find(int matchCase)
        {
            string content;
            int foundAt;
            string searchText;
            int startAt = checked(RichTextBox1.SelectionStart + 2);
            if (matchCase == 0)
            {
                content = RichTextBox1.Text.ToLower();
                searchText = TextBox2.Text.ToLower();
            }
            else
            {
                content = RichTextBox1.Text;
                searchText = TextBox2.Text;
            }

            foundAt = Strings.InStr(startAt, content, searchText);
            if (foundAt == 0)
            {
                foundAt = Strings.InStr(content, searchText);
            }

            if (foundAt == 0)
            {
                Interaction.Beep();
                return;
            }

            RichTextBox1.Focus();
            RichTextBox1.Select(checked(foundAt - 1), searchText.Length);
            RichTextBox1.ScrollToCaret();
            if (checked(foundAt - 200) >= 0)
            {
                RichTextBox1.Select(checked(foundAt - 200), 1);
            }
            else
            {
                RichTextBox1.Select(0, 1);
            }

            RichTextBox1.Select(checked(foundAt - 1), searchText.Length);
        }

        private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                find(0);
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            Button1.Focus();
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog1.FileNames.Count() > 0)
            {
                run();
            }
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            loada();
        }

        private void TextBox1_DoubleClick(object sender, EventArgs e)
        {
            TextBox2.Text = "\t." + TextBox1.SelectedText.Trim().ToUpper();
            find(1);
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            TextBox2.Text = "\nCATEGORIES\n";
            find(1);
        }

        private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (OpenFileDialog1.FileNames.Count() > 0)
                {
                    run();
                }
                else
                {
                    valj();
                }
            }
        }

        private void TextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (OpenFileDialog1.FileNames.Count() > 0)
                {
                    run();
                }
                else
                {
                    valj();
                }
            }
        }
    }
}
