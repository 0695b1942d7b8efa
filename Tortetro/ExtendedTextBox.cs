using System;
using System.Windows.Forms;

namespace Tortetro
{
	/// <summary>
	/// A text box for the glossary's languages: the special characters of SYMBOLS come by their
	/// shortcuts (Alt/Shift plus a letter), and a word that stands in AUTOCORRECTIONLIST is
	/// corrected when it is ended, both for the two languages given to SetSettings (and for
	/// "Alle Sprachen").
	/// </summary>
	public class ExtendedTextBox : System.Windows.Forms.TextBox
	{
		private string Language1;
		private string Language2;
		private CONFIGURATION Configuration;

		public ExtendedTextBox()
		{
			this.Language1 = null;
			this.Language2 = null;
			this.Configuration = null;
		}

		/// <summary>Sets the languages whose symbols and corrections apply.</summary>
		public void SetSettings(string Language1, string Language2, CONFIGURATION Configuration)
		{
			this.Language1 = Language1;
			this.Language2 = Language2;
			this.Configuration = Configuration;
		}

		private bool _IsLanguage(string Language)
		{
			return Language == "Alle Sprachen" || string.Compare(Language, this.Language1, true) == 0 || string.Compare(Language, this.Language2, true) == 0;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.Configuration != null && !this.ReadOnly)
			{
				for (int i = 0; i < this.Configuration.SYMBOLS.Count; i++)
				{
					CONFIGURATION.SYMBOLSRow symbol = this.Configuration.SYMBOLS[i];
					if ((!symbol.IsDISABLEDNull() && symbol.DISABLED) || !this._IsLanguage(symbol.LANGUAGE))
						continue;
					Keys shortcut = (Keys)new KeysConverter().ConvertFromString(symbol.SHORTCUT_LETTER);
					if (symbol.SHORTCUT_SHIFT)
						shortcut |= Keys.Shift;
					if (symbol.SHORTCUT_ALT)
						shortcut |= Keys.Alt;
					if (keyData == shortcut)
					{
						this.SelectedText = symbol.SYMBOL;
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// A space, line break or punctuation ends a word: the word before it is corrected.
			if (this.Configuration != null && this.Configuration.AUTOCORRECTION.Count > 0 && this.Configuration.AUTOCORRECTION[0].ENABLED && (char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar)))
			{
				int end = this.SelectionStart;
				int start = end;
				while (start > 0 && char.IsLetterOrDigit(this.Text[start - 1]))
					start--;
				string word = this.Text.Substring(start, end - start);
				for (int i = 0; i < this.Configuration.AUTOCORRECTIONLIST.Count && word.Length > 0; i++)
				{
					CONFIGURATION.AUTOCORRECTIONLISTRow correction = this.Configuration.AUTOCORRECTIONLIST[i];
					if ((correction.IsDISABLEDNull() || !correction.DISABLED) && this._IsLanguage(correction.LANGUAGE) && correction.ORIGINAL == word)
					{
						this.Select(start, end - start);
						this.SelectedText = correction.CORRECTED;
						break;
					}
				}
			}
			base.OnKeyPress(e);
		}
	}
}
