/*
 * Modal dialog for editing a topic link. The caller sets Topic, LinkText and AnchorLink. The Load
 * handler copies these into the controls, and OK copies the edited values back and sets
 * IsCancelled to false. The anchor text box is editable only while its check box is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Westwind.valraZo.Forms
{
    public class BookmarkDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private Label label1;
        private TextBox txtLabel;
        private ComboBox comboBox1;
        private Label label2;
        private Button btnOpenBrowser;
        private GroupBox groupBox1;
        private CheckBox chkUseTopicName;
        private TextBox txtAnchor;
        private CheckBox chkAnchor;
        private PictureBox pictureBox1;

        public string Topic { get; set; } = string.Empty;

        public string LinkText { get; set; } = string.Empty;

        public string AnchorLink { get; set; } = string.Empty;
        
        /// <summary>
        /// Starts true, so closing by Cancel, Escape or the window frame reports a cancellation.
        /// </summary>
        public bool IsCancelled { get; set;} = true;


        public BookmarkDialog()
        {
            InitializeComponent();
        }

        private void BookmarkDialog_Load(object sender, System.EventArgs e)
        {
            txtLabel.Text = LinkText;
            comboBox1.Text = Topic;
            txtAnchor.Text = AnchorLink;
            // Checking the box fires chkAnchor_CheckedChanged, which enables the anchor text box
            // when an anchor was passed in.
            chkAnchor.Checked = !string.IsNullOrEmpty(AnchorLink);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            Topic = comboBox1.Text;
            // When the topic-name box is checked, the typed display text is dropped; topic "Intro"
            // gives LinkText "Intro".
            LinkText = chkUseTopicName.Checked ? Topic : txtLabel.Text;
            // Anchor text typed while the box is unchecked is discarded.
            AnchorLink = chkAnchor.Checked ? txtAnchor.Text : string.Empty;
            IsCancelled = false;
            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Passes the raw window handle, wrapped in HwndWrapper, as the owner window.
        /// </summary>
        public virtual DialogResult ShowDialog(int hwnd)
        {
            return this.ShowDialog(new HwndWrapper(hwnd));
        }

        private void chkAnchor_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAnchor.Checked)
                txtAnchor.Enabled = true;
            else
                txtAnchor.Enabled = false;
        }



        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }


        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BookmarkDialog));
            btnCancel = new Button();
            btnOk = new Button();
            label1 = new Label();
            txtLabel = new TextBox();
            comboBox1 = new ComboBox();
            label2 = new Label();
            btnOpenBrowser = new Button();
            groupBox1 = new GroupBox();
            chkUseTopicName = new CheckBox();
            txtAnchor = new TextBox();
            chkAnchor = new CheckBox();
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();

            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(484, 229);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(70, 27);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOk.AutoSize = true;
            btnOk.Location = new System.Drawing.Point(408, 229);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(70, 27);
            btnOk.TabIndex = 5;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(110, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(89, 17);
            label1.TabIndex = 8;
            label1.Text = "Display Text:";
            txtLabel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            txtLabel.BorderStyle = BorderStyle.FixedSingle;
            txtLabel.Font = new System.Drawing.Font("Tahoma", 10F);
            txtLabel.Location = new System.Drawing.Point(113, 47);
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new System.Drawing.Size(435, 24);
            txtLabel.TabIndex = 7;
            comboBox1.Font = new System.Drawing.Font("Tahoma", 10F);
            comboBox1.FormattingEnabled = true;
            comboBox1.Location = new System.Drawing.Point(114, 103);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(403, 24);
            comboBox1.TabIndex = 9;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(110, 84);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(124, 17);
            label2.TabIndex = 10;
            label2.Text = "Topic to link to:";
            btnOpenBrowser.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnOpenBrowser.Location = new System.Drawing.Point(519, 101);
            btnOpenBrowser.Name = "btnOpenBrowser";
            btnOpenBrowser.Size = new System.Drawing.Size(29, 26);
            btnOpenBrowser.TabIndex = 11;
            btnOpenBrowser.TabStop = false;
            btnOpenBrowser.Text = "...";
            btnOpenBrowser.UseVisualStyleBackColor = true;

            groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            groupBox1.Location = new System.Drawing.Point(113, 205);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(437, 2);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            chkUseTopicName.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            chkUseTopicName.AutoSize = true;
            chkUseTopicName.Location = new System.Drawing.Point(111, 213);
            chkUseTopicName.Name = "chkUseTopicName";
            chkUseTopicName.Size = new System.Drawing.Size(190, 20);
            chkUseTopicName.TabIndex = 13;
            chkUseTopicName.Text = "Embed link using topic name";
            chkUseTopicName.UseVisualStyleBackColor = true;
            txtAnchor.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            txtAnchor.BorderStyle = BorderStyle.FixedSingle;
            txtAnchor.Enabled = false;
            txtAnchor.Font = new System.Drawing.Font("Tahoma", 10F);
            txtAnchor.Location = new System.Drawing.Point(113, 163);
            txtAnchor.Name = "txtAnchor";
            txtAnchor.Size = new System.Drawing.Size(435, 24);
            txtAnchor.TabIndex = 15;
            chkAnchor.Location = new System.Drawing.Point(114, 143);
            chkAnchor.Name = "chkAnchor";
            chkAnchor.Size = new System.Drawing.Size(177, 17);
            chkAnchor.TabIndex = 16;
            chkAnchor.Text = "Add an anchor link";
            chkAnchor.UseVisualStyleBackColor = true;
            chkAnchor.CheckedChanged += new System.EventHandler(chkAnchor_CheckedChanged);
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new System.Drawing.Point(6, 27);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(93, 102);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 17;
            pictureBox1.TabStop = false;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(566, 268);
            Controls.Add(pictureBox1);
            Controls.Add(chkAnchor);
            Controls.Add(txtAnchor);
            Controls.Add(groupBox1);
            Controls.Add(chkUseTopicName);
            Controls.Add(btnOpenBrowser);
            Controls.Add(label2);
            Controls.Add(comboBox1);
            Controls.Add(label1);
            Controls.Add(txtLabel);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BookmarkDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "Embed Topic Link";
            Load += new System.EventHandler(BookmarkDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
