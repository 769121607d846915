/*
 * Windows Forms message box that shows a message with an optional information, error or warning
 * icon and sizes itself to the text, wrapping the text once the form would grow past MaxWidth. The
 * static Show helpers build a form, show it modally and dispose it. The constructor sets the
 * title, message, theme, button options and icon, and the sizing runs on load and whenever
 * MaxWidth is set.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MessageBoxForm : DialogFormBase
{
    private global::System.ComponentModel.IContainer components = null;

    private global::System.Windows.Forms.PictureBox iconPictureBox;

    private WrappingLabel messageLabel;

    /// <summary>
    /// Kept apart from the label because the sizing clears the label text and sets it again.
    /// </summary>
    private string message = string.Empty;

    private int maxWidth = 350;

    [global::System.ComponentModel.Description("Determines the maximum width of the message box when it autosizes around the displayed message.")]
    [global::System.ComponentModel.DefaultValue(350)]
    public int MaxWidth
    {
        get
        {
            return this.maxWidth;
        }
        set
        {
            this.maxWidth = value;
            this.AutoSizeToMessage();
        }
    }

    public MessageBoxForm()
    {
        this.InitializeComponent();
    }

    public MessageBoxForm(string message, string title, MessageIcon icon, MessageOptions options) : this()
    {
        this.Text = title;
        this.message = message;
        this.ApplyTheme();
        base.Options = options;
        this.SetIcon(icon);
    }

    public static global::System.Windows.Forms.DialogResult ShowInformation(string message, string title, MessageOptions options)
    {
        return MessageBoxForm.ShowMessage(message, title, MessageIcon.Information, options);
    }

    public static global::System.Windows.Forms.DialogResult ShowError(string message, string title, MessageOptions options)
    {
        return MessageBoxForm.ShowMessage(message, title, MessageIcon.Error, options);
    }

    public static global::System.Windows.Forms.DialogResult ShowWarning(string message, string title, MessageOptions options)
    {
        return MessageBoxForm.ShowMessage(message, title, MessageIcon.Warning, options);
    }

    private static global::System.Windows.Forms.DialogResult ShowMessage(string message, string title, MessageIcon icon, MessageOptions options)
    {
        MessageBoxForm form = new MessageBoxForm(message, title, icon, options);
        try
        {
            // A modal form is not disposed when it closes, so the finally releases it even if
            // ShowDialog throws.
            return form.ShowDialog();
        }
        finally
        {
            form.Dispose();
        }
    }

    private void SetIcon(MessageIcon icon)
    {
        switch (icon)
        {
            case MessageIcon.None:
                {
                    this.iconPictureBox.Visible = false;
                    // With no icon the label moves left from 50 to 10, into the icon's space.
                    this.messageLabel.Left = 10;
                    return;
                }
            case MessageIcon.Information:
                {
                    this.iconPictureBox.Image = ImageResources.InformationIcon();
                    return;
                }
            case MessageIcon.Error:
                {
                    this.iconPictureBox.Image = ImageResources.ErrorIcon();
                    return;
                }
            case MessageIcon.Warning:
                {
                    this.iconPictureBox.Image = ImageResources.WarningIcon();
                    return;
                }
            default:
                return;
        }
    }

    private void AutoSizeToMessage()
    {
        // The form is reset to 260×150 first, so base.Size and base.Height below are measured from
        // a known size.
        int width = 260;
        int height = 150;
        base.Size = new global::System.Drawing.Size(width, height);
        this.messageLabel.Text = string.Empty;
        this.messageLabel.SetAutoSize(true);
        this.messageLabel.Text = this.message;
        // The width never falls below 260 or the button area plus 15, so a 300-pixel button area
        // gives a floor of 315.
        int minimumWidth = global::System.Math.Max(width, base.ButtonAreaWidth + 15);
        global::System.Drawing.Size size = global::System.Windows.Forms.TextRenderer.MeasureText(this.Text, this.messageLabel.Font);
        // Width for the unwrapped label is its right edge plus 25 plus what the title's width in
        // the label font exceeds the current 260 by. With label right 235 and title width 120
        // this gives 235 + 25 + 0 = 260, under the default 350, so the message stays on one line.
        int neededWidth = this.messageLabel.Right + 25 + global::System.Math.Max(0, size.Width - base.Size.Width);
        if (neededWidth < this.maxWidth)
        {
            width = neededWidth;
            // Single-line case: the label is centred vertically on the 32-pixel icon.
            this.messageLabel.Top = this.iconPictureBox.Top + this.iconPictureBox.Height / 2 - this.messageLabel.Height / 2;
        }
        else
        {
            width = this.maxWidth;
            // This is the form height without the icon area; adding back the wrapped label's
            // height grows the form by the extra lines.
            int chromeHeight = base.Height - this.iconPictureBox.Height;
            this.messageLabel.WrapText = true;
            // The wrap width leaves a 25-pixel right margin, so with maxWidth 350 and label left
            // 50 it is 275.
            this.messageLabel.Width = width - this.messageLabel.Left - 25;
            height = chromeHeight + this.messageLabel.Height;
        }
        if (width < minimumWidth)
        {
            width = minimumWidth;
        }
        base.Size = new global::System.Drawing.Size(width, height);
    }

    protected override void OnLoad(global::System.EventArgs e)
    {
        base.OnLoad(e);
        this.AutoSizeToMessage();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.iconPictureBox = new global::System.Windows.Forms.PictureBox();
        this.messageLabel = new WrappingLabel();
        ((global::System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
        this.SuspendLayout();
        this.firstLeftControl.Location = new global::System.Drawing.Point(12, 13);
        this.secondLeftControl.Location = new global::System.Drawing.Point(12, 13);
        this.thirdLeftControl.Location = new global::System.Drawing.Point(12, 13);
        this.fourthLeftControl.Location = new global::System.Drawing.Point(12, 13);
        this.firstRightControl.Location = new global::System.Drawing.Point(452, 13);
        this.secondRightControl.Location = new global::System.Drawing.Point(452, 13);
        this.iconPictureBox.Location = new global::System.Drawing.Point(10, 10);
        this.iconPictureBox.Name = StringResources.Get(722668084);
        this.iconPictureBox.Size = new global::System.Drawing.Size(32, 32);
        this.iconPictureBox.TabIndex = 3;
        this.iconPictureBox.TabStop = false;
        this.messageLabel.BackColor = global::System.Drawing.Color.Transparent;
        this.messageLabel.ForeColor = global::System.Drawing.Color.FromArgb(220, 220, 220);
        this.messageLabel.Location = new global::System.Drawing.Point(50, 9);
        this.messageLabel.Name = StringResources.Get(722668070);
        this.messageLabel.Size = new global::System.Drawing.Size(185, 15);
        this.messageLabel.TabIndex = 4;
        this.messageLabel.Text = StringResources.Get(722668120);
        this.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new global::System.Drawing.Size(244, 111);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.iconPictureBox);
        this.Font = new global::System.Drawing.Font(StringResources.Get(722668650), 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Get(722668148);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.Get(722666910);
        this.Controls.SetChildIndex(this.iconPictureBox, 0);
        this.Controls.SetChildIndex(this.messageLabel, 0);
        ((global::System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
        this.ResumeLayout(false);
    }
}
