/*
 * Shows a borderless modal message window whose header, text, visible buttons, icon and optional
 * input box come from public fields set before it loads. Callers fill HeaderText, MessageBody,
 * Buttons, Icon, Mode and InputText, then show the window. OnLoaded hides every button and the
 * input box, then reveals only those that Buttons and Mode call for. Button captions come first
 * from a per-culture table and then from static overrides shared by every instance. Each button
 * handler records its choice in Result and sets DialogResult, so the caller reads Result once the
 * window has closed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Input;

using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

namespace App.MessageDialogs
{
    public sealed partial class MessageDialog : Window
    {
        // Declaring elements of the interface for visual.
        private readonly Dictionary<string, List<string>> buttonLabels = new Dictionary<string, List<string>>
        {
            { "pt-BR", new List<string> { "OK", "Cancelar", "Sim", "Não" } },
            { "en-US", new List<string> { "OK", "Cancel", "Yes", "No" } }
        };

        /// <summary>
        /// Static, so a caption set here applies to every dialog loaded afterwards, until it is set
        /// again; null or empty keeps the culture or XAML caption.
        /// </summary>
        private static string okLabelOverride;
        private static string cancelLabelOverride;
        private static string yesLabelOverride;
        private static string noLabelOverride;

        /// <summary>
        /// These are read only once, in OnLoaded, so changing them after the window has loaded has
        /// no visible effect.
        /// </summary>
        public string HeaderText = string.Empty;
        public string InputText = string.Empty;
        public string MessageBody = string.Empty;
        public MessageBoxButton Buttons;
        public MessageBoxImage Icon;
        /// <summary>
        /// Set only by the button handlers; if the window closes any other way, it keeps whatever
        /// it held before, MessageBoxResult.None unless the caller assigned a value.
        /// </summary>
        public MessageBoxResult Result;
        public InputMode Mode;

        // Constructor da Classe MessageDialog !
        public MessageDialog()
        {
            // Builds the elements named in the XAML; the named controls are null until this has
            // run.
            InitializeComponent();
        }
        public static string GetOkLabelOverride()
        {
            return MessageDialog.okLabelOverride;
        }
        public static void SetOkLabelOverride(string value)
        {
            MessageDialog.okLabelOverride = value;
        }

        public static string GetCancelLabelOverride()
        {
            return MessageDialog.cancelLabelOverride;
        }
        public static void SetCancelLabelOverride(string value)
        {
            MessageDialog.cancelLabelOverride = value;
        }

        public static string GetYesLabelOverride()
        {
            return MessageDialog.yesLabelOverride;
        }
        public static void SetYesLabelOverride(string value)
        {
            MessageDialog.yesLabelOverride = value;
        }
        public static string GetNoLabelOverride()
        {
            return MessageDialog.noLabelOverride;
        }
        public static void SetNoLabelOverride(string value)
        {
            MessageDialog.noLabelOverride = value;
        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Everything starts collapsed so that only the controls chosen below appear; a Buttons
            // value matching no case leaves every button hidden.
            this.OkButton.Visibility = Visibility.Collapsed;
            this.YesButton.Visibility = Visibility.Collapsed;
            this.NoButton.Visibility = Visibility.Collapsed;
            this.CancelButton.Visibility = Visibility.Collapsed;
            this.InputBox.Visibility = Visibility.Collapsed;

            // Null and empty both become an empty header; other text is trimmed, so "  Save?  "
            // shows as "Save?".
            this.HeaderGroup.Header = string.IsNullOrEmpty(HeaderText) ? string.Empty : HeaderText.Trim();
            this.MessageText.Text   = string.IsNullOrEmpty(this.MessageBody) ? string.Empty : this.MessageBody.Trim();

            // Runs on every load, so an override set while this dialog is open only affects
            // dialogs loaded later.
            this.ApplyButtonLabels();

            switch (this.Buttons)
            {
                case MessageBoxButton.OK:
                    this.OkButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.OKCancel:
                    this.OkButton.Visibility = Visibility.Visible;
                    this.CancelButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNo:
                    this.YesButton.Visibility = Visibility.Visible;
                    this.NoButton.Visibility = Visibility.Visible;
                    break;
                case MessageBoxButton.YesNoCancel:
                    this.YesButton.Visibility = Visibility.Visible;
                    this.NoButton.Visibility = Visibility.Visible;
                    this.CancelButton.Visibility = Visibility.Visible;
                    break;
            }

            // Hand (also Error and Stop) and Exclamation (also Warning) share the warning image;
            // None and any other value leave the image empty. The images are loaded from relative
            // URIs.
            switch (this.Icon)
            {
                case MessageBoxImage.Hand:
                    this.IconImage.Source = new BitmapImage(new Uri("warning.png", UriKind.Relative));
                    break;
                case MessageBoxImage.Question:
                    this.IconImage.Source = new BitmapImage(new Uri("question.png", UriKind.Relative));
                    break;
                case MessageBoxImage.Exclamation:
                    this.IconImage.Source = new BitmapImage(new Uri("warning.png", UriKind.Relative));
                    break;
                case MessageBoxImage.Asterisk:
                    this.IconImage.Source = new BitmapImage(new Uri("information.png", UriKind.Relative));
                    break;
            }

            // Only Input shows the text box. Its starting text is the trimmed InputText, fully
            // selected so that typing replaces it, and the box takes focus so that typing goes
            // there at once.
            switch (this.Mode)
            {
                case InputMode.None:
                    break;
                case InputMode.Input:
                    this.InputBox.Visibility = Visibility.Visible;
                    this.InputBox.Text = string.IsNullOrEmpty(this.InputText) ? string.Empty : this.InputText.Trim();
                    this.InputBox.SelectAll();
                    this.InputBox.Focus();
                    break;
            }
        }


        private void ApplyButtonLabels()
        {
            // Matches the exact culture name, such as "pt-BR"; another culture, or a list without
            // exactly four entries, skips the table and keeps the XAML captions. Entries are
            // applied by position: index 0 to OK, 1 to Cancel, 2 to Yes and 3 to No.
            if (this.buttonLabels.ContainsKey(CultureInfo.CurrentCulture.Name) && this.buttonLabels[CultureInfo.CurrentCulture.Name].Count == 4)
            {
                this.OkLabel.Text = this.buttonLabels[CultureInfo.CurrentCulture.Name][0];
                this.CancelLabel.Text = this.buttonLabels[CultureInfo.CurrentCulture.Name][1];
                this.YesLabel.Text = this.buttonLabels[CultureInfo.CurrentCulture.Name][2];
                this.NoLabel.Text = this.buttonLabels[CultureInfo.CurrentCulture.Name][3];
            }

            // Overrides are applied after the table, so a non-empty override always wins over the
            // culture caption.
            if (!string.IsNullOrEmpty(GetOkLabelOverride()))
                this.OkLabel.Text = GetOkLabelOverride();
            if (!string.IsNullOrEmpty(GetCancelLabelOverride()))
                this.CancelLabel.Text = GetCancelLabelOverride();
            if (!string.IsNullOrEmpty(GetYesLabelOverride()))
                this.YesLabel.Text = GetYesLabelOverride();
            if (!string.IsNullOrEmpty(GetNoLabelOverride()))
                this.NoLabel.Text = GetNoLabelOverride();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            this.Result = MessageBoxResult.Cancel;
            // Assigning DialogResult closes a window shown with ShowDialog, which returns true for
            // every button, so callers tell the buttons apart by Result.
            this.DialogResult = true;
        }

        private void OnNoClick(object sender, RoutedEventArgs e)
        {
            this.Result = MessageBoxResult.No;
            this.DialogResult = true;
        }

        private void OnYesClick(object sender, RoutedEventArgs e)
        {
            this.Result = MessageBoxResult.Yes;
            this.DialogResult = true;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            this.Result = MessageBoxResult.OK;
            this.DialogResult = true;
        }

        private void OnHeaderMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // WindowStyle is None, so there is no title bar; pressing the left button on the group
            // box drags the window instead. DragMove needs the left button held down, which this
            // event ensures.
            DragMove();
        }
    }
}
