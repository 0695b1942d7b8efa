/*
 * Adds glossary entries to the GlossarData dataset and keeps the SelectedThemesData view in step
 * with it. Helpers quote CSV fields, find rows by index and turn an ENTRY row into a GlossarEntry.
 * _AddEntry is the central path: it applies an entry-count gate, then looks for an existing row,
 * either with the same ID (when synchronizing) or with the same theme and both terms. Depending on
 * what it finds, it inserts through _InsertEntry, applies a remembered action, or asks the user
 * through a compare or synchronize dialog. SuppressComparisonDialog and CompareEntriesAction carry
 * the chosen action across consecutive calls, so one answer can cover a whole import, and
 * TempRows, FCompareEntries and FSynchronizeEntries are fields shared between the steps. Pictures
 * follow the text: a path adds one, "DELETE" removes it, "NO_CHANGE" leaves it, and merged
 * pictures pass through a temp file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Tortetro
{
    public partial class Glossar : IDisposable
    {
        /// <summary>
        /// Quotes one value for a CSV line. A null field becomes empty, line breaks are rewritten
        /// according to the Compatibility level, each separator inside the field is doubled, and
        /// the result is wrapped in the separator. Example: field 5" nail with separator " gives
        /// "5"" nail". Levels outside 0 to 4 skip the rewrite but are still quoted.
        /// </summary>
        private string _CSVAddField(string TextSeperator, string Field, int Compatibility)
        {
            if (Field == null)
            {
                Field = "";
            }
            // An empty separator returns the field before any Compatibility rewrite, so only the
            // null-to-empty step applies.
            if (TextSeperator.Length <= 0)
            {
                return Field;
            }
            switch (Compatibility)
            {
                /// Compatibility Level 0
                case 0:
                    // Level 0 keeps real line breaks but writes them as single LF characters. Only
                    // CRLF pairs are touched; a lone CR or LF stays as it is.
                    Field = Field.Replace("\r\n", "\n");
                    // A leading '=' gets a space in front, so the written field no longer starts
                    // with that character.
                    if (true == Field.StartsWith("="))
                    {
                        Field = " " + Field;
                    }
                    break;

                    /// Compatibility Level 1
                case 1:
                    // Backslashes are doubled before the line-break escape is inserted. In the
                    // other order, the backslash of the inserted escape would be doubled too, and
                    // text that already holds a backslash followed by r or n could not be told
                    // apart from an escaped break. Example for level 1: C:\x, CRLF, y becomes
                    // C:\\x\r\ny with the escape characters literal.
                    Field = Field.Replace(@"\", @"\\");
                    Field = Field.Replace("\r\n", @"\r\n");
                    break;

                    /// Compatibility Level 2
                case 2:
                    Field = Field.Replace(@"\", @"\\");
                    // Level 2 writes each CRLF as the two characters backslash and n; level 3
                    // below writes backslash and r.
                    Field = Field.Replace("\r\n", @"\n");
                    break;

                    /// Compatibility Level 3
                case 3:
                    Field = Field.Replace(@"\", @"\\");
                    Field = Field.Replace("\r\n", @"\r");
                    break;

                    /// Compatibility Level 4
                case 4:
                    // Level 4 flattens each CRLF to a single space and leaves backslashes alone.
                    Field = Field.Replace("\r\n", " ");
                    break;
            }
            // Doubling runs after the level rewrite, so it covers the whole rewritten text. The
            // outer pair is added last and is not doubled.
            Field = Field.Replace(TextSeperator, TextSeperator + TextSeperator);
            return (TextSeperator + Field + TextSeperator);
        }

        /// <summary>
        /// Linear scan over the THEME rows that returns the index of the first row whose POSITION
        /// equals the argument. It returns -1 when none does, which includes an empty table.
        /// </summary>
        private int _GetThemeIndex(short Position)
        {
            for (int i = 0; i < this.GlossarData.THEME.Count; i++)
            {
                if (this.GlossarData.THEME[i].POSITION == Position)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same scan by NAME. String equality here is ordinal and case-sensitive, unlike the
        /// DataTable Select filters in _AddEntry and _InsertEntry, which run with CaseSensitive set
        /// to false.
        /// </summary>
        private int _GetThemeIndex(string Theme)
        {
            for (int i = 0; i < this.GlossarData.THEME.Count; i++)
            {
                if (this.GlossarData.THEME[i].NAME == Theme)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first ENTRY row whose ID matches exactly (ordinal,
        /// case-sensitive), or -1. _SynchronizeSelectedThemesEntry uses this index to read the
        /// source row.
        /// </summary>
        private int _GetEntryIndex(string ID)
        {
            for (int i = 0; i < this.GlossarData.ENTRY.Count; i++)
            {
                if (this.GlossarData.ENTRY[i].ID == ID)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the ID at a row index, or an empty string when the index is at or past the end
        /// of ENTRY.
        /// </summary>
        private string _GetEntryID(int Index)
        {
            if (Index < this.GlossarData.ENTRY.Count)
            {
                return this.GlossarData.ENTRY[Index].ID;
            }
            return "";
        }

        /// <summary>
        /// Builds a GlossarEntry from one ENTRY row. It sets the theme and comment, adds the two
        /// terms under the language names from HEAD[0], then sets the ID and the internal picture
        /// path, and finally decodes the extension lines for each language. HEAD must hold at least
        /// one row.
        /// </summary>
        private GlossarEntry _GetEntryFromRow(GLR1.ENTRYRow row)
        {
            GlossarEntry entry = new GlossarEntry(Configuration);
            entry.SetTheme(row.THEME);
            entry.SetComment(row.COMMENT);
            entry.AddLanguage(this.GlossarData.HEAD[0].LANGUAGE1, row.LANGUAGE1);
            entry.AddLanguage(this.GlossarData.HEAD[0].LANGUAGE2, row.LANGUAGE2);
            entry.SetID(row.ID);
            entry.SetPicturePath(this._GetInternalPicturePath(row.ID));
            // Extensions are stored one item per CRLF-separated line, with a parallel
            // CRLF-separated comment string in which line i belongs to item i.
            if (row.IsLANGUAGE1_EXTENSIONNull() == false)
            {
                string[] strExtension = row.LANGUAGE1_EXTENSION.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string[] strExtensionComment;
                if ((row.IsLANGUAGE1_EXTENSION_COMMENTNull() == false) && (row.LANGUAGE1_EXTENSION_COMMENT != null))
                {
                    strExtensionComment = row.LANGUAGE1_EXTENSION_COMMENT.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }
                else
                {
                    // Without stored comments, each item gets an empty comment; the array has one
                    // slot per extension line.
                    strExtensionComment = new string[strExtension.Length];
                    for (int i = 0; i < strExtension.Length; i++)
                    {
                        strExtensionComment[i] = "";
                    }
                }
                if (strExtension != null)
                {
                    for (int i = 0; i < strExtension.Length; i++)
                    {
                        // Empty lines are skipped, but the loop index still advances, so the
                        // pairing with comment lines by position is kept.
                        if (1 <= strExtension[i].Length)
                        {
                            int nExtensionType = 0;
                            // The first character encodes the type: '=' gives 1, '!' gives 2, '?'
                            // gives 3, anything else 0. Substring(1) always cuts it off, even for
                            // type 0. Example: "=go\r\n!went" with comments "inf.\r\npast" yields
                            // (1, "go", "inf.") and (2, "went", "past") for language 0.
                            switch (strExtension[i][0])
                            {
                                case '!':
                                    nExtensionType = 2;
                                    break;

                                case '=':
                                    nExtensionType = 1;
                                    break;

                                case '?':
                                    nExtensionType = 3;
                                    break;
                            }
                            // A comment string with fewer lines than the extension string leaves
                            // the later items with an empty comment.
                            if (i < strExtensionComment.Length)
                            {
                                // The first argument selects the language: 0 for LANGUAGE1 here, 1
                                // for LANGUAGE2 in the block below.
                                entry.AddExtension(0, nExtensionType, strExtension[i].Substring(1), strExtensionComment[i]);
                            }
                            else
                            {
                                entry.AddExtension(0, nExtensionType, strExtension[i].Substring(1), "");
                            }
                        }
                    }
                }
            }
            // Same decoding as above for LANGUAGE2; its items are added with language index 1.
            if (row.IsLANGUAGE2_EXTENSIONNull() == false)
            {
                string[] strExtension = row.LANGUAGE2_EXTENSION.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                string[] strExtensionComment;
                if ((row.IsLANGUAGE2_EXTENSION_COMMENTNull() == false) && (row.LANGUAGE2_EXTENSION_COMMENT != null))
                {
                    strExtensionComment = row.LANGUAGE2_EXTENSION_COMMENT.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                }
                else
                {
                    strExtensionComment = new string[strExtension.Length];
                    for (int i = 0; i < strExtension.Length; i++)
                    {
                        strExtensionComment[i] = "";
                    }
                }
                if (strExtension != null)
                {
                    for (int i = 0; i < strExtension.Length; i++)
                    {
                        if (1 <= strExtension[i].Length)
                        {
                            int nExtensionType = 0;
                            switch (strExtension[i][0])
                            {
                                case '!':
                                    nExtensionType = 2;
                                    break;

                                case '=':
                                    nExtensionType = 1;
                                    break;

                                case '?':
                                    nExtensionType = 3;
                                    break;
                            }
                            if (i < strExtensionComment.Length)
                            {
                                entry.AddExtension(1, nExtensionType, strExtension[i].Substring(1), strExtensionComment[i]);
                            }
                            else
                            {
                                entry.AddExtension(1, nExtensionType, strExtension[i].Substring(1), "");
                            }
                        }
                    }
                }
            }
            return entry;
        }

        /// <summary>
        /// Returns the position of the row with this ID in the selected-themes view. It returns -1
        /// when the view does not exist or lacks the ID, and it uses exact string comparison as
        /// _GetEntryIndex does.
        /// </summary>
        private int _GetSelectedThemeEntryIndex(string ID)
        {
            if (this.SelectedThemesData != null)
            {
                for (int i = 0; i < this.SelectedThemesData.Count; i++)
                {
                    if (this.SelectedThemesData[i].ID == ID)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Copies theme, both terms, both extension strings with their comments, and the comment
        /// from the ENTRY row with this ID into the matching selected-themes row, so the view shows
        /// the current state of the main table. The ID itself is not copied and is returned
        /// unchanged. When the view is null or has no such row, nothing is copied.
        /// </summary>
        private string _SynchronizeSelectedThemesEntry(string ID)
        {
            if (this.SelectedThemesData != null)
            {
                int i;
                // The main-table index is looked up first so that both sides of the copy refer to
                // the same ID.
                int nIndex = this._GetEntryIndex(ID);
                if ((i = this._GetSelectedThemeEntryIndex(ID)) > -1)
                {
                    this.SelectedThemesData[i].THEME = this.GlossarData.ENTRY[nIndex].THEME;
                    this.SelectedThemesData[i].LANGUAGE1 = this.GlossarData.ENTRY[nIndex].LANGUAGE1;
                    this.SelectedThemesData[i].LANGUAGE1_EXTENSION = this.GlossarData.ENTRY[nIndex].LANGUAGE1_EXTENSION;
                    this.SelectedThemesData[i].LANGUAGE2 = this.GlossarData.ENTRY[nIndex].LANGUAGE2;
                    this.SelectedThemesData[i].LANGUAGE2_EXTENSION = this.GlossarData.ENTRY[nIndex].LANGUAGE2_EXTENSION;
                    this.SelectedThemesData[i].COMMENT = this.GlossarData.ENTRY[nIndex].COMMENT;
                    this.SelectedThemesData[i].LANGUAGE1_EXTENSION_COMMENT = this.GlossarData.ENTRY[nIndex].LANGUAGE1_EXTENSION_COMMENT;
                    this.SelectedThemesData[i].LANGUAGE2_EXTENSION_COMMENT = this.GlossarData.ENTRY[nIndex].LANGUAGE2_EXTENSION_COMMENT;
                }
            }
            return ID;
        }

        /// <summary>
        /// Binary search over the half-open range [start, end) of a table kept ascending by
        /// LANGUAGE1; it returns where a row with CompareString belongs. Rows with a null LANGUAGE1
        /// count as smaller than any value, and a null CompareString searches as empty. Example
        /// with "a", "c", "e" and "d": pivot 1 ("c", smaller) moves start to 1; pivot 2 ("e",
        /// larger) moves end to 2; pivot 1 now equals end-1, so 2 is returned.
        /// </summary>
        private int _QuickSearch(string CompareString, GLR1.ENTRYDataTable EntryDataTable, int start, int end)
        {
            if (CompareString == null)
            {
                CompareString = "";
            }
            while (start != end)
            {
                int pivot = start + (end - start) / 2;
                // CompareTo is the culture-aware string comparison, so the table must be ordered
                // the same way for the search to land in the right place.
                if ((EntryDataTable[pivot].IsLANGUAGE1Null() == false) && (EntryDataTable[pivot].LANGUAGE1.CompareTo(CompareString) > 0))
                {
                    end = pivot;
                    continue;
                }
                else if ((EntryDataTable[pivot].IsLANGUAGE1Null() == true) || (EntryDataTable[pivot].LANGUAGE1.CompareTo(CompareString) < 0))
                {
                    // When the pivot is the last slot of the range and still smaller, the
                    // insertion point is right after it. Without this check, start would be set to
                    // the same pivot again and the range would not shrink.
                    if (pivot == end - 1)
                    {
                        return start + (end - start) / 2 + 1;
                    }
                    start = pivot;
                    continue;
                }
                // An equal value returns pivot + 1, so a new row goes after the existing equal
                // one.
                return start + (end - start) / 2 + 1;
            }
            // With start 0, as in the call from _InsertEntry, the loop can only run out with start
            // still 0, which happens when every compared row was larger. An empty range also
            // returns 0. Example: "0" against "a", "c", "e" narrows end to 1, then 0, and 0 is
            // returned.
            if (start == 0)
            {
                return 0;
            }
            return start + 1;
        }

        /// <summary>
        /// Adds one entry or reconciles it with an existing one, and returns the ID under which the
        /// data ended up; this may differ from the ID passed in. Null means the count gate stopped
        /// the call or the user cancelled a dialog. CompareAction -1 keeps the action remembered
        /// from earlier calls; any other value presets it for this call only. Synchronize first
        /// looks for a row with the same ID, which leads to the synchronize dialog instead of the
        /// compare dialog.
        /// </summary>
        private string _AddEntry(string ID, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment, string PicturePath, int CompareAction, bool Synchronize, FormProgress formProgress)
        {
            // Makes the Select filters below match ID, theme and both terms regardless of case.
            this.GlossarData.CaseSensitive = false;
            // With no registration flag, no registered-to registry value and 20 or more entries,
            // the progress form is hidden, the buy dialog is shown modally, and nothing is added.
            // This return comes before any shared state is changed.
            if ((false == this.GMRegistered) && (null == Module1._GetRegistryValue_RegisteredTo()) && (this.GetEntryCount() >= 20))
            {
                if (formProgress != null)
                {
                    formProgress.Hide();
                }
                new FormBuy().ShowDialog(this.ParentForm);
                return null;
            }
            // A preset action goes into the shared fields. Each later return puts them back to
            // false and -1 when they were preset here, so the preset does not carry into the next
            // call.
            if (CompareAction != -1)
            {
                this.SuppressComparisonDialog = true;
                this.CompareEntriesAction = CompareAction;
            }
            DataRow[] EntryRows = null;
            if (Synchronize == true)
            {
                try
                {
                    // The ID is escaped for the filter expression. Because CaseSensitive is false,
                    // an ID differing only in case also matches.
                    EntryRows = this.GlossarData.ENTRY.Select("ID='" + Module1._MakeSQLEscapeSequenceForStrings(ID, false) + "'");
                    if ((EntryRows != null) && (EntryRows.Length > 0))
                    {
                        string PicturePathExisting = null;
                        // The existing picture path is set only when the matched row has a
                        // picture; otherwise it stays null.
                        if (IsPictureExisting(((GLR1.ENTRYRow)EntryRows[0]).ID) == true)
                        {
                            PicturePathExisting = this._GetInternalPicturePath(((GLR1.ENTRYRow)EntryRows[0]).ID);
                        }
                        Image image1 = null, image2 = null;
                        {
                            /// Using-Ebene 1 ! ( image1, image2 )
                            try
                            {
                                // An exception while loading leaves the image null rather than
                                // ending the comparison.
                                image1 = Image.FromFile(PicturePath);
                            }
                            catch (Exception)
                            {
                                if (image1 != null)
                                    image1.Dispose();
                                image1 = null;
                            }
                            try
                            {
                                image2 = Image.FromFile(PicturePathExisting);
                            }
                            catch (Exception)
                            {
                                if (image2 != null)
                                    image2.Dispose();
                                image2 = null;
                            }
                            string Comment2 = "";
                            string Language1_2 = Comment2;
                            string Language2_2 = Comment2;
                            string Comment1 = Comment2;
                            if (((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE1 != null)
                                Language1_2 = ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE1;
                            if (((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE2 != null)
                                Language2_2 = ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE2;
                            if (((GLR1.ENTRYRow)EntryRows[0]).COMMENT != null)
                                Comment1 = ((GLR1.ENTRYRow)EntryRows[0]).COMMENT;

                            // The new data counts as unchanged when all of these match: both terms
                            // and the comment after trimming and lowercasing, both extension sets
                            // by _CompareExtensions, and the pictures. Two null images are equal
                            // through the reference check, so an entry without a picture on either
                            // side passes that part. Example: an existing "House " and a new
                            // "house" are equal here.
                            if ((Language1_2.Trim().ToLower() == Language1.Trim().ToLower())
                                && (Language2_2.Trim().ToLower() == Language2.Trim().ToLower())
                                && (Module1._CompareExtensions(Language1Extension, Language1ExtensionComment, ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE1_EXTENSION, ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE1_EXTENSION_COMMENT) == true)
                                && (Module1._CompareExtensions(Language2Extension, Language2ExtensionComment, ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE2_EXTENSION, ((GLR1.ENTRYRow)EntryRows[0]).LANGUAGE2_EXTENSION_COMMENT) == true)
                                && (Comment1.Trim().ToLower() == Comment.Trim().ToLower())
                                && ((image1 == image2) || (Module1._CompareImages(image1, image2, true) == 1)))
                            {
                                /// Der existierende Eintrag in der Datenbank wurde nicht geändert, also ist es nicht nötig einen neuen anzuhängen!
                                EntryRows = null;
                                // Unchanged data returns the ID without writing anything; the
                                // preset action is reset and both images are released first.
                                if (CompareAction != -1)
                                {
                                    this.SuppressComparisonDialog = false;
                                    this.CompareEntriesAction = -1;
                                }
                                if (image1 != null)
                                {
                                    image1.Dispose();
                                    image1 = null;
                                }
                                if (image2 != null)
                                {
                                    image2.Dispose();
                                    image2 = null;
                                }
                                return ID;
                            }

                            // The images are released on the changed path too. EntryRows stays
                            // filled and leads to the synchronize dialog below.
                            if (image1 != null)
                            {
                                image1.Dispose();
                                image1 = null;
                            }
                            if (image2 != null)
                            {
                                image2.Dispose();
                                image2 = null;
                            }
                        }
                    }
                }
                catch (Exception eSQL)
                {
                    // A failure here is logged and the method carries on with whatever EntryRows
                    // holds at that point.
                    Module1._LogError(0, "Beim Einfügen eines Eintrags ist ein Fehler aufgetreten.", eSQL.Message, eSQL.Source, eSQL.StackTrace, eSQL.TargetSite.ToString(), eSQL.HelpLink, "Glossar.cpp", "_AddEntry(..........)");
                }
            }

            /// Falls ein schon bestehender Eintrag ein weiteres Mal hinzugefügt wird, dann soll nicht für alle (ab der zweiten Übereinstimmung) der Änderunsdialog gezeigt werden
            if ((EntryRows == null) || (EntryRows.Length == 0))
            {
                // The content-based search runs only when there is no ID match: it looks for a row
                // in the same theme with the same two terms, ignoring case. Its result goes into
                // the field TempRows, which the actions and dialogs below read.
                try
                {
                    TempRows = this.GlossarData.ENTRY.Select("THEME='" + Module1._MakeSQLEscapeSequenceForStrings(Theme, false) + "'" + " AND LANGUAGE1='" + Module1._MakeSQLEscapeSequenceForStrings(Language1, false) + "'" + " AND LANGUAGE2='" + Module1._MakeSQLEscapeSequenceForStrings(Language2, false) + "'");
                }
                catch (Exception eSQL)
                {
                    Module1._LogError(0, "Beim Einfügen eines Eintrags ist ein Fehler aufgetreten.", eSQL.Message, eSQL.Source, eSQL.StackTrace, eSQL.TargetSite.ToString(), eSQL.HelpLink, "Glossar.cpp", "_AddEntry(..........)");
                }
            }
            // A match of either kind leads to the remembered action or to a dialog; without any
            // match, the entry is inserted directly in the final else branch.
            if (((this.TempRows != null) && (this.TempRows.Length > 0)) || ((EntryRows != null) && (EntryRows.Length > 0)))
            {
                /// If all compare actions should be in the same way, now try to handle this
                int nTempResult = 1;
                // For the remembered merge action (3), the pictures are compared first.
                // nTempResult stays 1 for every other action, and only a result of 1 allows the
                // automatic path below, so differing pictures still bring up the compare dialog.
                if ((SuppressComparisonDialog == true) && (CompareEntriesAction == 3) && (this.TempRows != null) && (this.TempRows.Length > 0))
                {
                    string PicturePathExisting = null;
                    if (this.IsPictureExisting(((GLR1.ENTRYRow)this.TempRows[0]).ID) == true)
                    {
                        PicturePathExisting = this._GetInternalPicturePath(((GLR1.ENTRYRow)this.TempRows[0]).ID);
                    }
                    Image image1 = null, image2 = null;
                    {
                        /// Using-Ebene 1 ! ( image1, image2 )
                        try
                        {
                            // Both files load inside one try, so a failure on either leaves both
                            // images null for the comparison.
                            image1 = Image.FromFile(PicturePath);
                            image2 = Image.FromFile(PicturePathExisting);
                        }
                        catch (Exception)
                        {
                            if (image1 != null)
                                image1.Dispose();
                            image1 = null;
                            image2 = null;
                        }
                        nTempResult = Module1._CompareImages(image1, image2, true);
                        if (image1 != null)
                        {
                            image1.Dispose();
                        }
                        if (image2 != null)
                        {
                            image2.Dispose();
                        }
                    }
                }
                bool bHandled = false;
                // Automatic handling applies only to content matches; an ID match always goes to
                // the synchronize dialog.
                if ((SuppressComparisonDialog == true) && ((EntryRows == null) || (EntryRows.Length == 0)) && (nTempResult == 1))
                {
                    /// Rückfrageverhinderung bzw. Aktion für alle Änderungen nach dem ersten Dialog!

                    /// Es ist für alle derselbe Vorgang wie bei dem ersten Dialog auszuführen!
                    bHandled = true;
                    // Only actions 0, 1 and 3 act here. Any other remembered value marks the call
                    // as handled without changing the data, and the incoming ID is returned.
                    switch (CompareEntriesAction)
                    {
                        case 0:
                            {
                                // Action 0 keeps both rows by inserting the new one; _InsertEntry
                                // may replace an ID that is already in use. The values "DELETE"
                                // and "NO_CHANGE" add no picture.
                                ID = this._InsertEntry(ID, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);
                                if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "DELETE") && (PicturePath != "NO_CHANGE"))
                                {
                                    this.AddPicture(ID, PicturePath);
                                }
                                break;
                            }

                        case 1:
                            {
                                // Action 1 overwrites the matched row under its own ID, theme and
                                // terms, taking the new extensions, extension comments and
                                // comment.
                                ID = this._EditEntry(((GLR1.ENTRYRow)TempRows[0]).ID, ((GLR1.ENTRYRow)TempRows[0]).THEME, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE1, Language1Extension, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);
                                if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "DELETE") && (PicturePath != "NO_CHANGE"))
                                {
                                    this.AddPicture(((GLR1.ENTRYRow)TempRows[0]).ID, PicturePath);
                                }
                                break;
                            }

                        case 3:
                            {
                                // Action 3 merges into the matched row. The row's own picture is
                                // preferred, and the new file is used only when the row has none.
                                string ImagePath = null;
                                if (IsPictureExisting(((GLR1.ENTRYRow)TempRows[0]).ID) == true)
                                {
                                    ImagePath = this._GetInternalPicturePath(((GLR1.ENTRYRow)TempRows[0]).ID);
                                }
                                Image image1 = null;
                                if ((ImagePath != null) && (ImagePath.Length > 0))
                                {
                                    image1 = Image.FromFile(ImagePath);
                                }
                                else if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "DELETE") && (PicturePath != "NO_CHANGE"))
                                {
                                    image1 = Image.FromFile(PicturePath);
                                }
                                // A differing, non-empty existing comment is kept and the new one
                                // is appended on a new line. An equal one is kept once; an empty
                                // (null) one on either side leaves the other.
                                if (((GLR1.ENTRYRow)TempRows[0]).COMMENT != Comment && !string.IsNullOrEmpty(((GLR1.ENTRYRow)TempRows[0]).COMMENT) && !string.IsNullOrEmpty(Comment))
                                {
                                    Comment = ((GLR1.ENTRYRow)TempRows[0]).COMMENT + "\r\n" + Comment;
                                }
                                else if (!string.IsNullOrEmpty(((GLR1.ENTRYRow)TempRows[0]).COMMENT))
                                {
                                    Comment = ((GLR1.ENTRYRow)TempRows[0]).COMMENT;
                                }

                                // _CombineLanguageExtensions returns a pair: the merged extension
                                // string at index 0 and its comment string at index 1.
                                string[] temp;
                                /// Language1_Extension
                                temp = this._CombineLanguageExtensions(((GLR1.ENTRYRow)TempRows[0]).LANGUAGE1_EXTENSION, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE1_EXTENSION_COMMENT, Language1Extension, Language1ExtensionComment);
                                Language1Extension = temp[0];
                                Language1ExtensionComment = temp[1];

                                /// Language2_Extension
                                temp = this._CombineLanguageExtensions(((GLR1.ENTRYRow)TempRows[0]).LANGUAGE2_EXTENSION, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE2_EXTENSION_COMMENT, Language2Extension, Language2ExtensionComment);
                                Language2Extension = temp[0];
                                Language2ExtensionComment = temp[1];

                                // The merged values are written under the matched row's ID, theme
                                // and terms.
                                ID = this._EditEntry(((GLR1.ENTRYRow)TempRows[0]).ID, ((GLR1.ENTRYRow)TempRows[0]).THEME, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE1, Language1Extension, ((GLR1.ENTRYRow)TempRows[0]).LANGUAGE2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);

                                if (image1 != null)
                                {
                                    /// Resize image because it is too large (only wnen some amount is exceeded!)
                                    int new_width = image1.Width, new_height = image1.Height;
                                    // The picture is scaled down to fit 1280 by 800, keeping its
                                    // aspect ratio with integer division; smaller pictures keep
                                    // their size. Examples: 1600x1000 becomes 1280x800; 1000x1600
                                    // becomes 500x800; 2560x2000 first becomes 1280x1000 and then
                                    // 1024x800.
                                    if (new_width > 1280)
                                    {
                                        new_width = 1280;
                                        new_height = (image1.Height * 1280 / image1.Width);
                                    }
                                    if (new_height > 800)
                                    {
                                        new_height = 800;
                                        new_width = (image1.Width * 800 / image1.Height);
                                    }

                                    // The scaled copy is written to a temp file named after the
                                    // entry ID and attached from there. Both images are disposed
                                    // before AddPicture is called.
                                    Bitmap bmp = new Bitmap(image1, new_width, new_height);
                                    Module1._WriteBitmapImageToFile(bmp, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)TempRows[0]).ID + "_combined.pic", 100);
                                    bmp.Dispose();
                                    image1.Dispose();
                                    this.AddPicture(((GLR1.ENTRYRow)TempRows[0]).ID, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)TempRows[0]).ID + "_combined.pic");
                                }

                                break;
                            }
                    }
                }
                /// Displaying of Comparison Dialog or simply adding Entry without comparison and asking for adding an additional entry
                if (bHandled == false)
                {
                    // On the dialog path, the progress form is hidden while the modal dialog is
                    // open and shown again after a confirmed choice.
                    if (formProgress != null)
                    {
                        formProgress.Hide();
                    }
                    string ExistingPicturePath = null;
                    bool bDialogOK;
                    // An ID match opens the synchronize dialog with the existing row and the new
                    // values; its result code drives the switch below.
                    if ((EntryRows != null) && (EntryRows.Length > 0))
                    {
                        if (this.IsPictureExisting(((GLR1.ENTRYRow)EntryRows[0]).ID) == true)
                        {
                            ExistingPicturePath = this._GetInternalPicturePath(((GLR1.ENTRYRow)EntryRows[0]).ID);
                        }
                        /// Existiert bereits ein Eintrag der nicht übereinstimmt und synchronisiert werden soll dann hier der Dialog
                        this.FSynchronizeEntries = new FormSynchronizeEntries((GLR1.ENTRYRow)EntryRows[0], ExistingPicturePath, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment, PicturePath, ID, this.GlossarData.HEAD[0].LANGUAGE1, this.GlossarData.HEAD[0].LANGUAGE2, this.EntryImportInProgress, Configuration);
                        bDialogOK = (this.FSynchronizeEntries.ShowDialog(this.ParentForm) == System.Windows.Forms.DialogResult.OK);
                        nTempResult = FSynchronizeEntries.GetActionResult();
                    }
                    else
                    {
                        if (this.IsPictureExisting(((GLR1.ENTRYRow)this.TempRows[0]).ID) == true)
                        {
                            ExistingPicturePath = this._GetInternalPicturePath(((GLR1.ENTRYRow)this.TempRows[0]).ID);
                        }
                        // The compare dialog is flagged as synchronized when an import is in
                        // progress and no action has yet been fixed for all entries.
                        byte synchronized = 0;
                        if (EntryImportInProgress && !SuppressComparisonDialog)
                        {
                            synchronized = 1;
                        }
                        else
                            synchronized = 0;
                        this.FCompareEntries = new FormCompareEntries((GLR1.ENTRYRow)this.TempRows[0], ExistingPicturePath, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment, PicturePath, ID, this.GlossarData.HEAD[0].LANGUAGE1, this.GlossarData.HEAD[0].LANGUAGE2, CompareEntriesAction, synchronized == 1, Configuration);
                        bDialogOK = (this.FCompareEntries.ShowDialog(this.ParentForm) == System.Windows.Forms.DialogResult.OK);
                        // Once the user picks the same action for all, SuppressComparisonDialog
                        // stays true for later calls. The picked action is both stored in
                        // CompareEntriesAction and used for this call.
                        SuppressComparisonDialog = FCompareEntries.IsSameActionForAll() || SuppressComparisonDialog;
                        nTempResult = this.CompareEntriesAction = FCompareEntries.GetActionResult();
                    }
                    // On cancel, nothing is added and null is returned to the caller; a fixed
                    // CompareAction ends with this call as well.
                    if (bDialogOK == false)
                    {
                        if (this.FCompareEntries != null)
                            this.FCompareEntries.Dispose();
                        if (this.FSynchronizeEntries != null)
                            this.FSynchronizeEntries.Dispose();
                        if (CompareAction != -1)
                        {
                            this.SuppressComparisonDialog = false;
                            this.CompareEntriesAction = -1;
                        }
                        return null;
                    }
                    // Result codes: 0 inserts a separate entry; 1 and 3 refresh the
                    // selected-themes copy of the content match and then handle its picture; 4 and
                    // 5 do the same for the ID match.
                    switch (nTempResult)
                    {
                        /// Add new Entry without comparing (only add Picture)
                        case 0:
                            {
                                // The loop only ensures a difference from the matched row;
                                // _InsertEntry still checks the new ID against the whole table.
                                if (ID == ((GLR1.ENTRYRow)this.TempRows[0]).ID)
                                {
                                    /// Das ist nötig, wenn der Nutzer im "Gegenüberstellungsfenster" die ENTRY-ID manuell ändert und der Eintrag dann nochmal geändert werden soll!
                                    /// Dann ist die ID des neuen Eintrags wieder gleich der des alten und bei der Einfügung kommt da dann Murks bei raus!
                                    do
                                    {
                                        ID = Module1._CreateEntryID(Language1, Language2, Comment);
                                    } while (ID == ((GLR1.ENTRYRow)this.TempRows[0]).ID);
                                }
                                ID = this._InsertEntry(ID, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);
                                // "DELETE" means no picture for a new entry.
                                if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "DELETE") && (PicturePath != "NO_CHANGE"))
                                {
                                    this.AddPicture(ID, PicturePath);
                                }
                                break;
                            }

                        /// Edit the existing Entry und die selected Themes anpassen!
                        case 1:
                            {
                                /// Angepasst wird auch der Themenverweis des Eintrags!
                                ID = this._SynchronizeSelectedThemesEntry(((GLR1.ENTRYRow)this.TempRows[0]).ID);
                                // "DELETE" means the overwritten entry has no picture any more.
                                if (PicturePath == "DELETE")
                                {
                                    this.DeletePicture(((GLR1.ENTRYRow)this.TempRows[0]).ID);
                                }
                                else if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "NO_CHANGE"))
                                {
                                    // Any other non-empty path except "NO_CHANGE" replaces the
                                    // matched row's picture.
                                    this.AddPicture(((GLR1.ENTRYRow)this.TempRows[0]).ID, PicturePath);
                                }
                                break;
                            }

                        // Action 3 refreshes the view copy as action 1 does. A combined picture
                        // exists only when the compare dialog built one in its bitmap, and it goes
                        // through the same kind of temp file as the automatic merge.
                        case 3:
                            {
                                /// Angepasst wird auch der Themenverweis des Eintrags!
                                ID = this._SynchronizeSelectedThemesEntry(((GLR1.ENTRYRow)this.TempRows[0]).ID);
                                if ((this.FCompareEntries.bitmap != null))
                                {
                                    Module1._WriteBitmapImageToFile(this.FCompareEntries.bitmap, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)this.TempRows[0]).ID + "_combined.pic", 100);
                                    this.AddPicture(((GLR1.ENTRYRow)this.TempRows[0]).ID, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)this.TempRows[0]).ID + "_combined.pic");
                                }
                                break;
                            }

                        // Codes 4 and 5 come from the synchronize dialog and refer to the
                        // ID-matched row in EntryRows rather than to TempRows.
                        case 4:
                        case 5:
                            {
                                ID = this._SynchronizeSelectedThemesEntry(((GLR1.ENTRYRow)EntryRows[0]).ID);
                                if (this.FSynchronizeEntries.bitmap != null)
                                {
                                    Module1._WriteBitmapImageToFile(this.FSynchronizeEntries.bitmap, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)EntryRows[0]).ID + "_combined.pic", 100);
                                    this.AddPicture(((GLR1.ENTRYRow)EntryRows[0]).ID, Module1._GetPath(null) + @"temp/" + ((GLR1.ENTRYRow)EntryRows[0]).ID + "_combined.pic");
                                }
                                break;
                            }
                    }
                    if (formProgress != null)
                    {
                        formProgress.Show(this.ParentForm);
                    }
                    // Both dialog fields are disposed after each dialog path; either may still
                    // hold an instance from an earlier call.
                    if (this.FCompareEntries != null)
                    {
                        this.FCompareEntries.Dispose();
                    }
                    if (this.FSynchronizeEntries != null)
                    {
                        this.FSynchronizeEntries.Dispose();
                    }
                }
            }
            else
            {
                // With no match of either kind, the entry is inserted directly. Here "DELETE"
                // removes any picture under the final ID, and "NO_CHANGE", null or an empty path
                // leaves pictures alone.
                ID = this._InsertEntry(ID, Theme, Language1, Language1Extension, Language2, Language2Extension, Comment, Language1ExtensionComment, Language2ExtensionComment);
                if ((PicturePath != null) && (PicturePath.Length > 0) && (PicturePath != "NO_CHANGE"))
                {
                    if (PicturePath == "DELETE")
                    {
                        this.DeletePicture(ID);
                    }
                    else
                    {
                        this.AddPicture(ID, PicturePath);
                    }
                }
            }
            // Puts a preset action back to the defaults, as the earlier returns do.
            if (CompareAction != -1)
            {
                this.SuppressComparisonDialog = false;
                this.CompareEntriesAction = -1;
            }
            // A null ID at this point is logged together with the XML path and is still returned.
            if (ID == null)
            {
                Module1._LogError(0, "Beim Einfügen eines Eintrags ist ein Fehler aufgetreten.", "ID==nullptr\r\n" + this.XmlPath, "glossar", "bei Glossar->_AddEntry()()", "", "", "Glossar.cpp", "_AddEntry(..........)");
            }
            return ID;
        }

        /// <param name="Theme">If Theme parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language1ExtensionComment">If Language1ExtensionComment parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language2ExtensionComment">If Language2ExtensionComment parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language1Extension">If Language1Extension parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language2Extension">If Language2Extension parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Comment">If Comment parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language1">If Language1 parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="Language2">If Language2 parameter is set to empty string ("") it is set to NULL</param>
        /// <param name="ID">Empty strin ("") is not allowed for ID!</param>
        private string _InsertEntry(string ID, string Theme, string Language1, string Language1Extension, string Language2, string Language2Extension, string Comment, string Language1ExtensionComment, string Language2ExtensionComment)
        {
            // Empty strings are turned into null before any new ID is drawn, so _CreateEntryID
            // receives null for empty terms or an empty comment.
            if ((Theme != null) && (Theme.Length == 0))
                Theme = null;
            if ((Language1 != null) && (Language1.Length == 0))
                Language1 = null;
            if ((Language2 != null) && (Language2.Length == 0))
                Language2 = null;
            if ((Comment != null) && (Comment.Length == 0))
                Comment = null;
            if ((Language1Extension != null) && (Language1Extension.Length == 0))
                Language1Extension = null;
            if ((Language1ExtensionComment != null) && (Language1ExtensionComment.Length == 0))
                Language1ExtensionComment = null;
            if ((Language2Extension != null) && (Language2Extension.Length == 0))
                Language2Extension = null;
            if ((Language2ExtensionComment != null) && (Language2ExtensionComment.Length == 0))
                Language2ExtensionComment = null;
            /// For UID search is still case-insensitive!
            this.GlossarData.CaseSensitive = false;
            // New IDs are drawn until the ID is unused (compared ignoring case) and non-empty; a
            // free, non-empty ID passes unchanged. Callers must use the return value, because the
            // stored ID may differ from the one passed in.
            while (this.GlossarData.ENTRY.Select("ID='" + Module1._MakeSQLEscapeSequenceForStrings(ID, false) + "'").Length > 0 || ID.Length == 0)
            {
                ID = Module1._CreateEntryID(Language1, Language2, Comment);
            }
            // The row is added with nulls first and then filled, so the terms and the comment pass
            // through _DeleteStupidSpaces before they are stored.
            GLR1.ENTRYRow newRow = this.GlossarData.ENTRY.AddENTRYRow(ID, null, null, null, null, null, null, null, null);
            newRow.THEME = Theme;
            newRow.LANGUAGE1 = Module1._DeleteStupidSpaces(Language1, Configuration);
            newRow.LANGUAGE2 = Module1._DeleteStupidSpaces(Language2, Configuration);
            newRow.LANGUAGE1_EXTENSION = Language1Extension;
            newRow.LANGUAGE1_EXTENSION_COMMENT = Language1ExtensionComment;
            newRow.LANGUAGE2_EXTENSION = Language2Extension;
            newRow.LANGUAGE2_EXTENSION_COMMENT = Language2ExtensionComment;
            newRow.COMMENT = Module1._DeleteStupidSpaces(Comment, Configuration);
            // When the view exists and the theme is selected, a copy of the new row goes into the
            // view at the position _QuickSearch finds for the stored LANGUAGE1, so a view sorted
            // by LANGUAGE1 stays sorted.
            if ((this.SelectedThemesData != null) && (this.IsThemeSelected(Theme) == true))
            {
                int nNewPosition = this._QuickSearch(newRow.LANGUAGE1, this.SelectedThemesData, 0, this.SelectedThemesData.Count);
                // NewENTRYRow creates a detached row; InsertAt then attaches it at the computed
                // index instead of at the end.
                GLR1.ENTRYRow entryrow = this.SelectedThemesData.NewENTRYRow();
                entryrow.ID = newRow.ID;
                entryrow.THEME = newRow.THEME;
                entryrow.LANGUAGE1 = newRow.LANGUAGE1;
                entryrow.LANGUAGE1_EXTENSION = newRow.LANGUAGE1_EXTENSION;
                entryrow.LANGUAGE1_EXTENSION_COMMENT = newRow.LANGUAGE1_EXTENSION_COMMENT;
                entryrow.LANGUAGE2 = newRow.LANGUAGE2;
                entryrow.LANGUAGE2_EXTENSION = newRow.LANGUAGE2_EXTENSION;
                entryrow.LANGUAGE2_EXTENSION_COMMENT = newRow.LANGUAGE2_EXTENSION_COMMENT;
                entryrow.COMMENT = newRow.COMMENT;
                SelectedThemesData.Rows.InsertAt(entryrow, nNewPosition);
            }
            // Returns the ID actually stored, which _AddEntry passes on to its caller.
            return ID;
        }
    }
}
