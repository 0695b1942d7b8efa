/*
 * Renders a glossary's entries as one HTML page written into a memory stream. The head takes its
 * title, author, date and description from the first HEAD row and its font sizes from a size code.
 * When a vocable box is passed, the head also gets a script that cycles each entry's box state,
 * and the page shows a success rating from the trainer data. The body is one table: a header row,
 * then ENTRY rows picked with a row filter and sort order, either in a single pass over the chosen
 * themes or as one chapter per theme in POSITION order. Each entry is matched by its ID to box and
 * trainer counts, which decide whether the Filter bits let it through and how it is coloured.
 */
using System;

namespace Tortetro
{
    public partial class Glossar : IDisposable
    {
        /// <summary>
        /// VocableBox switches on the state column, the three count columns and the script.
        /// trainerQuerryInfo, when it is also given, supplies the session counts and the overall
        /// rating. Filter is a bit set (1, 2, 4) that picks which entries appear. sortOrder 0 to 3
        /// picks the sort, and fontSize picks one of the size sets. isForExport changes how picture
        /// links are formed. The page comes back as a MemoryStream rewound to its start.
        /// </summary>
        private System.IO.MemoryStream _HTMLGenerateCode(string GfxDirectory, string TitlePrefix, string[] themes, VBOX VocableBox, TRAINERQUERRYINFO trainerQuerryInfo, sbyte Filter, bool chapterSort, int sortOrder, bool exchangeLanguages, bool showSynAntonyms, bool showComments, bool showPics, bool isForExport, short fontSize)
        {
            System.IO.StreamWriter sw;
            int i;
            int j;
            int k;
            System.Data.DataRow[] rows = null;
            string leftLanguageName;
            int smallFontSize;
            int normalFontSize;
            int largeFontSize;
            int titleFontSize;
            int spacerFontSize;
            string cellText;
            int leftNoteColumn;
            int rightNoteColumn;
            int themeIndex;
            int minPosition;
            int x;
            int position;
            string rightLanguageName;
            FormProgress progress = null;
            double percentage;
            string sortExpression;
            int leftWordColumn;

            int rightWordColumn;
            string[] rightNotes;
            string[] seps;
            string[] leftExtensions;
            string[] leftNotes;
            string[] rightExtensions;
            bool anyExtensionWritten;
            // The box counts come from the vocable box record and the plain counts from the
            // trainer session. The shown counts are the ones used for filtering, row colouring and
            // the single-number count cells.
            int boxQueryCount;
            int boxMistakeCount;
            int boxCorrectCount;
            int boxIndex;
            int queryCount;
            int mistakeCount;
            int correctCount;
            int shownQueryCount;
            int shownMistakeCount;
            int shownCorrectCount;
            int trainerIndex;
            // Everything below goes through sw into ms, so the stream only holds the whole page
            // after the Flush at the end.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            sw = new System.IO.StreamWriter(ms);

            // Entry columns by ItemArray index: 0 is the ID, 2 and 4 are the two words, each
            // followed by its extension column (3 and 5), 6 is the comment, and 7 and 8 are the
            // notes for each language. Swapping the indices here moves the second language to the
            // left side everywhere below, and its notes move with its extensions.
            if (!exchangeLanguages)
            {
                leftWordColumn = 2;
                rightWordColumn = 4;

                leftNoteColumn = 7;
                rightNoteColumn = 8;

                rightLanguageName = GlossarData.HEAD[0].LANGUAGE2;

                leftLanguageName = GlossarData.HEAD[0].LANGUAGE1;
            }
            else
            {
                leftWordColumn = 4;
                rightWordColumn = 2;

                leftNoteColumn = 8;
                rightNoteColumn = 7;

                rightLanguageName = GlossarData.HEAD[0].LANGUAGE1;

                leftLanguageName = GlossarData.HEAD[0].LANGUAGE2;
            }

            int columnCount;
            int s;
            string ua;
            string r;
            
            // write header
            sw.Write("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n");
            sw.Write("<html>\r\n");
            sw.Write("\t<head>\r\n");
            sw.Write("\t\t<meta http-equiv=\"content-type\" content=\"Text/html; charset=ISO-8859-1\">\r\n");

            string pageTitle = (TitlePrefix + GlossarData.HEAD[0].TITLE);
            // Glossary text in the meta tags and the title goes through Module1.HTMLEncode before
            // it is placed in an attribute or element; LASTWRITETIME is written as it is.
            sw.Write("\t\t<meta name=\"description\" content=\"" + Module1.HTMLEncode("Ein Glossar zum Thema " + pageTitle + " in " + leftLanguageName + " - " + rightLanguageName + ". " + GlossarData.HEAD[0].COMMENT) + "\">\r\n");
            sw.Write("\t\t<meta name=\"author\" content=\"" + Module1.HTMLEncode(GlossarData.HEAD[0].AUTHOR) + "\">\r\n");
            

            sw.Write("\t\t<meta name=\"keywords\" content=\"" + Module1.HTMLEncode("Tortetro, Glossar, " + pageTitle + ", " + GlossarData.HEAD[0].AUTHOR + ", " + leftLanguageName + ", " + rightLanguageName) + "\">\r\n");
            sw.Write("\t\t<meta name=\"date\" content=\"" + GlossarData.HEAD[0].LASTWRITETIME + "\">\r\n");
            sw.Write("\t\t<title>Tortetro - " + Module1.HTMLEncode(pageTitle) + "</title>\r\n");

            // The defaults serve fontSize 1 and any value the switch does not match. 0 enlarges
            // every size, while 2 and 3 shrink them. Example: fontSize 2 gives table text at 8pt
            // and the rating div at 12pt.
            smallFontSize = 8;
            normalFontSize = 10;
            largeFontSize = 12;
            titleFontSize = 14;
            spacerFontSize = 24;
            // The sizes are in pt, except spacerFontSize, which is used in px for the spacer row
            // between chapters.
            switch (fontSize)
            {
                case 0:
                    smallFontSize = 11;
                    normalFontSize = 13;
                    largeFontSize = 16;
                    titleFontSize = 20;
                    spacerFontSize = 36;
                    break;
                case 2:
                    smallFontSize = 7;
                    normalFontSize = 8;
                    largeFontSize = 10;
                    titleFontSize = 12;
                    spacerFontSize = 16;
                    break;
                case 3:
                    smallFontSize = 6;
                    normalFontSize = 7;
                    largeFontSize = 9;
                    titleFontSize = 11;
                    spacerFontSize = 14;
                    break;
            }

            sw.Write("<style type=\"text/css\">");
            // The div rule carries the title size used by the rating line. The p rule carries the
            // normal size used in every table cell.
            sw.Write("div { font-family:Arial; font-size:" + titleFontSize + "pt; font-weight:bold; }");
            sw.Write("p { font-family:Arial; font-size:" + normalFontSize + "pt; font-weight:normal; color:black; overflow:auto; }");
            sw.Write("td { overflow:auto; }");
            sw.Write("</style>");

            if (VocableBox != null)
            {
                // The script is written only when state cells exist, since only their links call
                // these functions. The four images are preloaded so that their src values can be
                // compared with an entry's current image to tell its state.
                sw.Write("\t\t<script language=\"JavaScript\" type=\"text/JavaScript\">\r\n\t\t<!--\r\n");
                sw.Write("\t\timgNo = new Image();\r\n");
                // Backslashes are doubled because the path sits inside a JavaScript string
                // literal; for example, a directory written as gfx\img\ becomes gfx\\img\\.
                sw.Write("\t\timgNo.src=\"" + (Module1.HTMLEncode(GfxDirectory) + "bobbl.png").Replace("\\", "\\\\") + "\";\r\n");
                sw.Write("\t\timgCorrect = new Image();\r\n");
                sw.Write("\t\timgCorrect.src=\"" + (Module1.HTMLEncode(GfxDirectory) + "richtig.png").Replace("\\", "\\\\") + "\";\r\n");
                sw.Write("\t\timgInsert = new Image();\r\n");
                sw.Write("\t\timgInsert.src=\"" + (Module1.HTMLEncode(GfxDirectory) + "vokabelkasten_offen.png").Replace("\\", "\\\\") + "\";\r\n");
                sw.Write("\t\timgPermanent = new Image();\r\n");
                sw.Write("\t\timgPermanent.src=\"" + (Module1.HTMLEncode(GfxDirectory) + "vokabelkasten_abgeschlossen.png").Replace("\\", "\\\\") + "\";\r\n");
                // ChangeVBoxState cycles an entry's image from not-in-box to learning to permanent
                // and back. Each step navigates to a fragment made of "#VBoxChange=", the ID, an
                // ampersand and the numeric VocableState, so the state change leaves the page as a
                // URL fragment. The image is found by the name "ID" plus the entry ID, which the
                // state cells below assign.
                sw.Write("\t\tfunction ChangeVBoxState(ID)\r\n");
                sw.Write("\t\t{\r\n");
                sw.Write("\t\t\tif(document.images[\"ID\"+ID].src==imgNo.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgInsert.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"In Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.Learning + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t\telse if(document.images[\"ID\"+ID].src==imgInsert.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgPermanent.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"Permanent in Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.Permanent + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t\telse if(document.images[\"ID\"+ID].src==imgPermanent.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgNo.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"Nicht in Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.NotLearned + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t}\r\n");
                // The same cycle for entries whose state cell starts with the correct-answer
                // image. That image takes the place of the not-in-box image, and returning to it
                // reports NotLearned.
                sw.Write("\t\tfunction ChangeVBoxStateWasCorrect(ID)\r\n");
                sw.Write("\t\t{\r\n");
                sw.Write("\t\t\tif(document.images[\"ID\"+ID].src==imgCorrect.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgInsert.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"In Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.Learning + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t\telse if(document.images[\"ID\"+ID].src==imgInsert.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgPermanent.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"Permanent in Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.Permanent + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t\telse if(document.images[\"ID\"+ID].src==imgPermanent.src)\r\n");
                sw.Write("\t\t\t{\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].src=imgCorrect.src;\r\n");
                sw.Write("\t\t\t\tdocument.images[\"ID\"+ID].alt=\"Nicht in Vokabelkasten verschieben\";\r\n");
                sw.Write("\t\t\t\twindow.location.href=\"#VBoxChange=\"+ID+\"&" + (int)VocableState.NotLearned + "\";\r\n");
                sw.Write("\t\t\t}\r\n");
                sw.Write("\t\t}\r\n");
                sw.Write("\t\t//-->\r\n\t\t</script>\r\n");
            }

            sw.Write("\t</head>\r\n\t<body>\r\n");

            // write body
            sw.Write("\t\t<center>\r\n");

            // write title and author
            sw.Write("\t\t\t<span style=\"font-family:Arial; font-size:" + largeFontSize + "pt; font-weight:bold; color:black;\">" + Module1.HTMLEncode(pageTitle) + "</span><br>\r\n");
            sw.Write("\t\t\t<span style=\"font-family:Arial; font-size:" + smallFontSize + "pt; font-weight:normal; font-style:italic; color:black;\">Autor: " + Module1.HTMLEncode(GlossarData.HEAD[0].AUTHOR) + "</span> <span style=\"font-family:Arial; font-size:" + smallFontSize + "pt; font-weight:normal; font-style:italic; color:black;\">[Letzte &Auml;nderung: " + GlossarData.HEAD[0].LASTWRITETIME + "]</span><br>\r\n");
            sw.Write("\t\t\t<br>\r\n");

            // Show statistic
            if (VocableBox != null)
            {
                // The rating appears only when both a box and trainer data are given. It sums
                // MISTAKECOUNT and CORRECTCOUNT over every trainer word, not just over the entries
                // that the themes and the Filter let through below.
                double mistakeSum = 0.0;
                double correctSum = 0.0;

                // Sum up wrong and correct answers
                if (trainerQuerryInfo != null)
                {
                    for (j = 0; j <= trainerQuerryInfo.WORDINFO.Count - 1; j++)
                    {
                        mistakeSum = trainerQuerryInfo.WORDINFO[j].MISTAKECOUNT + mistakeSum;
                        correctSum = trainerQuerryInfo.WORDINFO[j].CORRECTCOUNT + correctSum;
                    }

                    // Calculate percentage
                    percentage = -1;
                    double totalSum;
                    totalSum = correctSum + mistakeSum;
                    string rating;
                    if (totalSum != 0)
                    {
                        // Every threshold is exclusive. Example: 19 correct answers and 1 mistake
                        // give 0.95, which fails the > 0.95 test and so rates "Sehr gut!".
                        percentage = correctSum / totalSum;

                        if (percentage > 0.95)
                            rating = "Exzellent!";
                        else if (percentage > 0.9)
                            rating = "Sehr gut!";
                        else if (percentage > 0.8)
                            rating = "Gut!";
                        else if (percentage > 0.7)
                            rating = "In Ordnung!";
                        else if (percentage > 0.6)
                            rating = "Geht so!";
                        else if (percentage > 0.5)
                            rating = "Das reicht gerade noch!";
                        else if (percentage > 0.4)
                            rating = "Knapp daneben!";
                        else if (percentage > 0.3)
                            rating = "Gr&uuml;ndlicher lernen!";
                        else
                            rating = "Das muss besser werden!";
                    }
                    else
                        rating = "Das muss besser werden!";

                    // percentage stays -1 when nothing was answered, so neither line is written
                    // and the rating picked for that case goes unused. Above 0.5 the line is
                    // green. At 0.5 and below it is red and starts with "Nur". P0 rounds to a
                    // whole percent in the current culture's format.
                    if (percentage > 0.5)
                        sw.Write("\t\t\t<div style=\"color:#6F8A53;\">" + percentage.ToString("P0") + " richtig (" + rating + ")</div>\r\n\t\t\t<br>\r\n");
                    else if (percentage != -1)
                        sw.Write("\t\t\t<div style=\"color:#BF3C3C;\">Nur " + percentage.ToString("P0") + " richtig (" + rating + ")</div>\r\n\t\t\t<br>\r\n");
                }
            }

            // The header row, every data row and columnCount must share one cell order: state,
            // picture, left word, left extensions, right word, right extensions, comment, then the
            // queried, correct and wrong counts.
            sw.Write("\t\t\t<table border=0 cellspacing=0 cellpadding=1 style=\"border-collapse:collapse; display:inline-table; table-layout:auto; width:99%; background-color:white;\">\r\n");
            sw.Write("\t\t\t\t<tr>\r\n");

            if (VocableBox != null)
                sw.Write("\t\t\t\t\t<td style=\"width:16px;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\">&nbsp;</td>\r\n");

            if (showPics == true)
                sw.Write("\t\t\t\t\t<td style=\"width:48px;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\">&nbsp;</p></td>\r\n");

            // The language header shows a 16px flag, which Module1.GetLanguageImage picks from the
            // language name and Configuration, followed by the name.
            sw.Write("\t\t\t\t\t<td style=\"width:auto;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + Module1.HTMLEncode(Module1.GetLanguageImage(leftLanguageName, Configuration)) + "\" width=16 height=16 border=0 alt=\"" + Module1.HTMLEncode(leftLanguageName) + "\">&nbsp;" + Module1.HTMLEncode(leftLanguageName) + "</p></td>\r\n");
            // The extension columns have blank headers, and each one sits right after its word
            // column.
            if (showSynAntonyms == true)
                sw.Write("\t\t\t<td style=\"width:auto;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\">&nbsp;</p></td>\r\n");

            sw.Write("\t\t\t\t\t<td style=\"width:auto;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + Module1.HTMLEncode(Module1.GetLanguageImage(rightLanguageName, Configuration)) + "\" width=16 height=16 border=0 alt=\"" + Module1.HTMLEncode(rightLanguageName) + "\">&nbsp;" + Module1.HTMLEncode(rightLanguageName) + "</p></td>\r\n");
            if (showSynAntonyms == true)
                sw.Write("\t\t\t<td style=\"width:auto;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\">&nbsp;</p></td>\r\n");

            if (showComments == true)
                sw.Write("\t\t\t\t\t<td style=\"width:auto;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\"><p style=\"font-weight:bold;\">Kommentar</p></td>\r\n");

            if (VocableBox != null)
            {
                // These three 32px columns carry icons for queried, correct and wrong, in the same
                // order in which the data rows write their counts.
                sw.Write("\t\t\t\t\t<td style=\"width:32px;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\" align=\"center\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "abgefragt.png\" width=16 height=16 border=0 alt=\"Abgefragt\"></td>\r\n");
                sw.Write("\t\t\t\t\t<td style=\"width:32px;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\" align=\"center\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "richtig.png\" width=16 height=16 border=0 alt=\"Richtig\"></td>\r\n");
                sw.Write("\t\t\t\t\t<td style=\"width:32px;border:solid;border-left-width:0px;border-top-width:0px;border-right-width:0px;border-bottom-width:2px;border-color:black;\" align=\"center\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "falsch.png\" width=16 height=16 border=0 alt=\"Falsch\"></td>\r\n");
            }

            sw.Write("\t\t\t\t</tr>\r\n");

            // The sort names the stored LANGUAGE1 and LANGUAGE2 columns, not the displayed sides.
            // With exchangeLanguages set, 0 and 1 therefore sort by the right-hand column. Any
            // other sortOrder passes no sort expression to Select.
            switch (sortOrder)
            {
                case 0:
                    sortExpression = "LANGUAGE1 ASC";
                    break;
                case 1:
                    sortExpression = "LANGUAGE1 DESC";
                    break;
                case 2:
                    sortExpression = "LANGUAGE2 ASC";
                    break;
                case 3:
                    sortExpression = "LANGUAGE2 DESC";
                    break;
                default:
                    sortExpression = null;
                    break;
            }

            i = 0;

            // prepare selected themes
            string themesFilter = "";
            // Builds a DataTable filter expression with single quotes doubled. Example: themes A
            // and B'C give THEME='A' OR THEME='B''C'. A null entry matches an empty theme name. A
            // null or empty array leaves the filter empty, and the unchaptered pass then writes no
            // entries.
            if (themes != null)
            {
                if (themes.Length > 0)
                {
                    themesFilter = "THEME='" + (themes[0] ?? "").Replace("'", "''") + "'";
                    for (x = 1; x <= themes.Length - 1; x++)
                        themesFilter = themesFilter + " OR THEME='" + (themes[x] ?? "").Replace("'", "''") + "'";
                }
            }

            // In chapter mode, one progress window counts themes for the whole run. Otherwise, a
            // window is created later for the single result set.
            if (chapterSort == true)
            {
                progress = new FormProgress(GlossarData.THEME.Count, "Die Daten werden berechnet...");
                progress.Show(ParentForm);
            }

            position = -1;
            bool firstTheme = true;

            // select and show data
            bool themeNameOk;
            // In chapter mode, each pass picks the theme with the smallest POSITION above the last
            // one printed, so chapters come out in position order. Example: positions 5, 1 and 3
            // are printed as 1, 3, 5. Themes that share a position follow in table order, and the
            // loop ends when no theme is left (or there is none at all). Without chapter mode, the
            // loop body runs once and breaks.
            int lastThemeIndex = -1;
            do
            {
                minPosition = -1;
                themeIndex = -1;

                for (j = 0; j <= GlossarData.THEME.Count - 1; j++)
                {
                    if (GlossarData.THEME[j].POSITION > position || (GlossarData.THEME[j].POSITION == position && j > lastThemeIndex))
                    {
                        if (minPosition == -1 || GlossarData.THEME[j].POSITION < minPosition)
                        {
                            minPosition = GlossarData.THEME[j].POSITION;
                            themeIndex = j;
                        }
                    }
                }

                // This break also applies without chapter mode. A glossary with no THEME rows
                // therefore writes no entries at all, whatever themes were asked for.
                if (themeIndex == -1)
                    break;
                lastThemeIndex = themeIndex;
                position = GlossarData.THEME[themeIndex].POSITION;

                // i counts passes, so the bar advances one step for each theme examined, whether
                // or not it is listed.
                if (chapterSort == true)
                    progress.SetProgression(i);

                // The number of table columns, used as the colspan of the chapter rows.
                // Example: with every option on, it is 2 + 2 + 1 + 1 + 4 = 10. It must match the
                // number of cells written per row.
                columnCount = 2;
                if (showSynAntonyms == true)
                    columnCount = columnCount + 2;
                if (showComments == true)
                    columnCount = columnCount + 1;
                if (showPics == true)
                    columnCount = columnCount + 1;
                if (VocableBox != null)
                    columnCount = columnCount + 4;

                string rowFilter = null;
                if (chapterSort == true)
                {
                    themeNameOk = false;
                    // Only themes listed in themes get a chapter. A null list skips every
                    // theme.
                    if (themes != null)
                        for (j = 0; j <= themes.Length - 1; j++)
                        {
                            // This comparison is exact and case-sensitive, while the Select below
                            // matches theme names without regard to case.
                            if (themes[j] == GlossarData.THEME[themeIndex].NAME)
                            {
                                themeNameOk = true;
                                break;
                            }
                        }

                    if (themeNameOk == true)
                    {
                        // The theme name goes through Module1._MakeSQLEscapeSequenceForStrings
                        // before it is placed inside the quoted filter.
                        rowFilter = "THEME='" + Module1._MakeSQLEscapeSequenceForStrings(GlossarData.THEME[themeIndex].NAME, false) + "'";

                        // The spacer row separates chapters. Its second paragraph carries
                        // page-break-after, so in print every chapter after the first starts on a
                        // new page.
                        if (firstTheme != true)
                        {
                            sw.Write("\t\t\t\t<tr height=\"24\">\r\n\t\t\t\t\t<td colspan=\"" + columnCount + "\"><p style=\"font-size:" + spacerFontSize + "px;\">&nbsp;</p><p style=\"page-break-after: always; height:1px;\">&nbsp;</p></td></tr>\r\n");
                        }
                        firstTheme = false;
                        // The chapter heading spans all columns, using the same columnCount as the
                        // data rows.
                        sw.Write("\t\t\t\t<tr>\r\n\t\t\t\t\t<td colspan=\"" + columnCount + "\" style=\"border:solid;border-left-width:1px;border-top-width:1px;border-right-width:1px;border-bottom-width:1px;border-color:black;\" valign=\"bottom\"><p style=\"font-weight:bold; font-style:italic;\">" + Module1.HTMLEncode(GlossarData.THEME[themeIndex].NAME) + "</p></td></tr>\r\n");
                    }
                }
                else
                {
                    // All chosen themes come from one filter, so their entries mix together in the
                    // chosen sort order.
                    rowFilter = themesFilter;
                    if (themesFilter == "")
                        break;
                    themeNameOk = true;
                }

                if (themeNameOk == true)
                {
                    // With CaseSensitive off, both the THEME filter and the LANGUAGE sort compare
                    // strings without regard to case.
                    GlossarData.CaseSensitive = false;

                    rows = GlossarData.ENTRY.Select(rowFilter, sortExpression);

                    if (chapterSort == false)
                    {
                        progress = new FormProgress(rows.Length, "Die Daten werden berechnet...");
                        progress.Show(ParentForm);
                    }

                    j = 0;
                    // The do loop would index rows[0] before testing, so an empty result must skip
                    // it.
                    if (0 < rows.Length)
                    {
                        do
                        {
                            if (chapterSort == false)
                                progress.SetProgression(j);

                            // The counters are reset for every entry. An entry with no box or
                            // trainer record therefore shows zeros and counts as never queried.
                            boxQueryCount = 0;
                            boxMistakeCount = 0;
                            boxCorrectCount = 0;
                            boxIndex = -1;
                            queryCount = 0;
                            mistakeCount = 0;
                            correctCount = 0;
                            shownQueryCount = 0;
                            shownMistakeCount = 0;
                            shownCorrectCount = 0;

                            if (VocableBox != null)
                            {
                                // The ID column's string form is compared with each WORDINFO ID in
                                // a linear search; the first match wins.
                                for (s = 0; s <= VocableBox.WORDINFO.Count - 1; s++)
                                {
                                    if (rows[j].ItemArray[0].ToString() == VocableBox.WORDINFO[s].ID)
                                    {
                                        boxIndex = s;
                                        break;
                                    }
                                }
                                if (boxIndex > -1)
                                {
                                    boxQueryCount = VocableBox.WORDINFO[boxIndex].QUERRYCOUNT;
                                    boxMistakeCount = VocableBox.WORDINFO[boxIndex].MISTAKECOUNT;
                                    boxCorrectCount = VocableBox.WORDINFO[boxIndex].CORRECTCOUNT;
                                }

                                // Trainer data, when given, replaces the box counts for the filter
                                // and the colouring. The box totals in boxQueryCount, boxMistakeCount
                                // and boxCorrectCount are kept for the "session | total" cells.
                                if (trainerQuerryInfo != null)
                                {
                                    // The trainer record is found the same way; without a match,
                                    // the session counts stay zero.
                                    trainerIndex = -1;
                                    for (s = 0; s <= trainerQuerryInfo.WORDINFO.Count - 1; s++)
                                    {
                                        if (rows[j].ItemArray[0].ToString() == trainerQuerryInfo.WORDINFO[s].ID)
                                        {
                                            trainerIndex = s;
                                            break;
                                        }
                                    }
                                    if (trainerIndex > -1)
                                    {
                                        queryCount = trainerQuerryInfo.WORDINFO[trainerIndex].QUERRYCOUNT;
                                        mistakeCount = trainerQuerryInfo.WORDINFO[trainerIndex].MISTAKECOUNT;
                                        correctCount = trainerQuerryInfo.WORDINFO[trainerIndex].CORRECTCOUNT;
                                    }

                                    shownQueryCount = queryCount;
                                    shownMistakeCount = mistakeCount;
                                    shownCorrectCount = correctCount;
                                }
                                else
                                {
                                    shownQueryCount = boxQueryCount;
                                    shownMistakeCount = boxMistakeCount;
                                    shownCorrectCount = boxCorrectCount;
                                }
                            }

                            // Bit 1 shows entries answered correctly more often than wrongly. Bit
                            // 2 shows queried entries with no more correct than wrong answers. Bit
                            // 4 shows never-queried entries. && binds before ||, so each bit is
                            // tested with its own conditions. Example: 3 correct and 5 wrong
                            // passes only with bit 2. Without a box every count is zero, so only
                            // bit 4 lets entries through. Filter 7 shows every entry.
                            if ((Filter & 1) == 1 && shownCorrectCount > shownMistakeCount || ((Filter & 2) == 2 && shownCorrectCount <= shownMistakeCount && shownQueryCount != 0 || (Filter & 4) == 4 && shownQueryCount == 0))
                            {
                                cellText = Module1.HTMLEncode(rows[j].ItemArray[leftWordColumn].ToString());

                                // An empty word gets &nbsp; so that the bordered cell still
                                // renders.
                                if (cellText == "")
                                    cellText = "&nbsp;";
                                // ua is the row background and r is the state cell. Without a box,
                                // r stays empty, so no state cell is written and the row starts
                                // with the picture or word cell.
                                ua = "white";
                                r = "";
                                if (VocableBox != null)
                                {
                                    // Light red marks entries that were queried but have at least
                                    // as many mistakes as correct answers, for example 2 correct
                                    // and 2 wrong.
                                    if (shownMistakeCount >= shownCorrectCount && shownQueryCount != 0)
                                        ua = "#FFF3F3";

                                    // An entry queried neither in the box nor in the session gets
                                    // the not-in-box image. Otherwise the box STATE picks the
                                    // image. Entries whose box record is missing or in another
                                    // state get the correct-answer image, which is tied to the
                                    // WasCorrect script.
                                    if (boxQueryCount == 0 && shownQueryCount == 0)
                                        r = "<td style=\"border: 1px solid #C8C8C8;\" align=\"center\" valign=\"top\"><a href=\"javascript:ChangeVBoxState('" + rows[j].ItemArray[0].ToString() + "')\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "bobbl.png\" width=16 height=16 border=0 alt=\"Nicht in Vokabelkasten verschieben\" name=\"ID" + rows[j].ItemArray[0].ToString() + "\"></a></td>";
                                    else
                                    {
                                        if (boxIndex > -1 && VocableBox.WORDINFO[boxIndex].STATE == VocableState.Learning)
                                            r = "<td style=\"border: 1px solid #C8C8C8;\" align=\"center\" valign=\"top\"><a href=\"javascript:ChangeVBoxState('" + rows[j].ItemArray[0].ToString() + "')\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "vokabelkasten_offen.png\" width=16 height=16 border=0 alt=\"In Vokabelkasten verschieben\" name=\"ID" + rows[j].ItemArray[0].ToString() + "\"></a></td>";
                                        else if (boxIndex > -1 && VocableBox.WORDINFO[boxIndex].STATE == VocableState.Permanent)
                                            r = "<td style=\"border: 1px solid #C8C8C8;\" align=\"center\" valign=\"top\"><a href=\"javascript:ChangeVBoxState('" + rows[j].ItemArray[0].ToString() + "')\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "vokabelkasten_abgeschlossen.png\" width=16 height=16 border=0 alt=\"Permanent in Vokabelkasten verschieben\" name=\"ID" + rows[j].ItemArray[0].ToString() + "\"></a></td>";
                                        else
                                            r = "<td style=\"border: 1px solid #C8C8C8;\" align=\"center\" valign=\"top\"><a href=\"javascript:ChangeVBoxStateWasCorrect('" + rows[j].ItemArray[0].ToString() + "')\"><img src=\"" + Module1.HTMLEncode(GfxDirectory) + "richtig.png\" width=16 height=16 border=0 alt=\"Nicht in Vokabelkasten verschieben\" name=\"ID" + rows[j].ItemArray[0].ToString() + "\"></a></td>";
                                    }
                                }

                                sw.Write("\t\t\t\t<tr style=\"background-color:" + ua + ";\">\r\n\t\t\t\t\t" + r);

                                if (showPics == true)
                                {
                                    // The ua variable is reused here: it held the row colour and
                                    // now holds the picture cell. An empty cell gets &nbsp; so the
                                    // column keeps its width.
                                    ua = "&nbsp;";
                                    if (IsPictureExisting(rows[j].ItemArray[0].ToString()) == true)
                                    {
                                        // For export, the links point at files in GfxDirectory:
                                        // ID_thumbnail.pic for the thumbnail and ID.pic for the
                                        // full picture. The directory is escaped as a URI and the
                                        // ID as a data string.
                                        if (isForExport == true)
                                        {
                                            ua = GfxDirectory + rows[j].ItemArray[0].ToString() + "_thumbnail.pic";
                                            ua = "<a href=\"" + Uri.EscapeUriString(GfxDirectory) + Uri.EscapeDataString(rows[j].ItemArray[0].ToString()) + ".pic\" target=\"_blank\"><img src=\"" + Module1.HTMLEncode(ua) + "\" width=\"48\" border=\"0\" alt=\"Gro&szlig;ansicht\"></a>";
                                        }
                                        else
                                        {
                                            // Inside the app, the link is a fragment carrying the
                                            // escaped full picture path, and the thumbnail path
                                            // comes from Module1.GetEntryThumbnailPath. r can be
                                            // reused because the state cell was already written.
                                            ua = Module1.GetEntryPicturePath(GetFullName(), rows[j].ItemArray[0].ToString(), false, Configuration);
                                            r = Module1.GetEntryThumbnailPath(GetFullName(), rows[j].ItemArray[0].ToString(), false, Configuration);

                                            ua = "<a href=\"#Picture=" + Uri.EscapeDataString(ua) + "\"><img src=\"" + Module1.HTMLEncode(r) + "\" width=\"48\" border=\"0\" alt=\"Gro&szlig;ansicht\"></a>";
                                        }
                                    }
                                    sw.Write("<td style=\"border: 1px solid #C8C8C8;\" align=\"center\" valign=\"top\">" + ua + "</td>");
                                }
                                sw.Write("<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\"><p>" + cellText + "</p></td>\r\n");

                                if (showSynAntonyms == true)
                                {
                                    // Extensions and notes are both split on CRLF, so line k of
                                    // the notes belongs to line k of the extensions. Split returns
                                    // at least one element even for an empty string, so the loop
                                    // runs at least once.
                                    seps = new string[] { "\r\n" };
                                    anyExtensionWritten = false;
                                    leftExtensions = rows[j].ItemArray[leftWordColumn + 1].ToString().Split(seps, StringSplitOptions.None);
                                    leftNotes = rows[j].ItemArray[leftNoteColumn].ToString().Split(seps, StringSplitOptions.None);

                                    sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\"><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");

                                    k = 0;
                                    if (0 < leftExtensions.Length)
                                    {
                                        do
                                        {
                                            // Each line's first character marks its kind: = writes
                                            // a synonym row, ! writes an antonym row with ≠, and
                                            // other lines are skipped but still use up their note
                                            // index. Substring(1) drops the marker. Then the
                                            // stored two-character sequences backslash-r,
                                            // backslash-n and double backslash become a carriage
                                            // return, a line feed and one backslash before
                                            // encoding.
                                            if (leftExtensions[k].Length >= 1)
                                            {
                                                string resultString = Module1.HTMLEncode(leftExtensions[k].Substring(1).Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\"));
                                                if (leftExtensions[k].StartsWith("="))
                                                {
                                                    sw.Write("<tr><td valign=\"top\"><p style=\"font-style:italic;\">=</p></td><td><p style=\"font-style:italic;\">" + resultString);
                                                    // A note is added in parentheses only when the notes
                                                    // column has a non-empty line at the same index.
                                                    if (leftNotes.Length > k && leftNotes[k].Length > 0)
                                                        sw.Write(" <i>(" + Module1.HTMLEncode(leftNotes[k].Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\")) + ")</i>");
                                                    sw.Write("</p></td></tr>");

                                                    anyExtensionWritten = true;
                                                }
                                                else if (leftExtensions[k].StartsWith("!"))
                                                {
                                                    sw.Write("<tr><td valign=\"top\"><p style=\"font-style:italic;\">&ne;</p></td><td><p style=\"font-style:italic;\">" + resultString);
                                                    if (leftNotes.Length > k && leftNotes[k].Length > 0)
                                                        sw.Write(" <i>(" + Module1.HTMLEncode(leftNotes[k].Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\")) + ")</i>");
                                                    sw.Write("</p></td></tr>");

                                                    anyExtensionWritten = true;
                                                }
                                            }

                                            k += 1;
                                        }
                                        while (k < leftExtensions.Length);
                                    }

                                    // When no synonym or antonym was written, a blank two-cell row
                                    // keeps the nested table, and with it the cell, from
                                    // collapsing.
                                    if (anyExtensionWritten == false)
                                        sw.Write("<tr><td><p style=\"font-style:italic;\">&nbsp;</p></td><td><p style=\"font-style:italic;\">&nbsp;</p></td></tr>");

                                    sw.Write("</table></td>\r\n");
                                }

                                cellText = Module1.HTMLEncode(rows[j].ItemArray[rightWordColumn].ToString());
                                if (cellText == "")
                                    cellText = "&nbsp;";

                                sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\"><p>" + cellText + "</p></td>\r\n");

                                // The right side is rendered the same way from the right word's
                                // extension and note columns, with s reused as the line index.
                                if (showSynAntonyms == true)
                                {
                                    seps = new string[] { "\r\n" };
                                    anyExtensionWritten = false;
                                    rightExtensions = rows[j].ItemArray[rightWordColumn + 1].ToString().Split(seps, StringSplitOptions.None);
                                    rightNotes = rows[j].ItemArray[rightNoteColumn].ToString().Split(seps, StringSplitOptions.None);

                                    sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\"><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");

                                    s = 0;
                                    if (0 < rightExtensions.Length)
                                    {
                                        do
                                        {
                                            if (rightExtensions[s].Length >= 1)
                                            {
                                                string myString = Module1.HTMLEncode(rightExtensions[s].Substring(1).Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\"));
                                                if (rightExtensions[s].StartsWith("="))
                                                {
                                                    sw.Write("<tr><td valign=\"top\"><p style=\"font-style:italic;\">=</p></td><td><p style=\"font-style:italic;\">" + myString);
                                                    if (rightNotes.Length > s && rightNotes[s].Length > 0)
                                                        sw.Write(" <i>(" + Module1.HTMLEncode(rightNotes[s].Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\")) + ")</i>");

                                                    sw.Write("</p></td></tr>");

                                                    anyExtensionWritten = true;
                                                }
                                                else if (rightExtensions[s].StartsWith("!"))
                                                {
                                                    sw.Write("<tr><td valign=\"top\"><p style=\"font-style:italic;\">&ne;</p></td><td><p style=\"font-style:italic;\">" + myString);
                                                    if (rightNotes.Length > s && rightNotes[s].Length > 0)
                                                        sw.Write(" <i>(" + Module1.HTMLEncode(rightNotes[s].Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\")) + ")</i>");
                                                    sw.Write("</p></td></tr>");

                                                    anyExtensionWritten = true;
                                                }
                                            }

                                            s += 1;
                                        }
                                        while (s < rightExtensions.Length);
                                    }

                                    if (anyExtensionWritten == false)
                                        sw.Write("<tr><td><p style=\"font-style:italic;\">&nbsp;</p></td><td><p style=\"font-style:italic;\">&nbsp;</p></td></tr>");

                                    sw.Write("</table></td>\r\n");
                                }
                                
                                if (showComments == true)
                                {
                                    // A comment made only of CR, LF and tab counts as empty.
                                    // Spaces are not trimmed, so a comment of spaces is written
                                    // encoded.
                                    cellText = rows[j].ItemArray[6].ToString();
                                    if (cellText.Trim(new char[] { '\r', '\n', '\t' }) == "")
                                    {
                                        cellText = "&nbsp;";
                                    }
                                    else
                                    {
                                        cellText = Module1.HTMLEncode(cellText);
                                    }
                                    sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\"><p style=\"font-style:italic; color:#0000FF;\">" + cellText + "</p></td>\r\n");
                                }

                                if (VocableBox != null)
                                {
                                    // With trainer data and earlier box queries, each count cell
                                    // shows the session value, a bar and the box total. For
                                    // example, 2 | 10 means two queries this session and ten in
                                    // the box. Otherwise a single number is shown: the session
                                    // count when trainer data exists, else the box count.
                                    if (trainerQuerryInfo != null && boxQueryCount > 0)
                                    {
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td align=\"right\"><p style=\"font-style:italic; color:#67A9BF;\">" + shownQueryCount + "</p><td><td align=\"right\"><p style=\"font-style:italic; color:#67A9BF;\">|</p><td><td align=\"right\"><p style=\"font-style:italic; color:#67A9BF;\">" + boxQueryCount + "</p><td></tr></table></td>\r\n");
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td align=\"right\"><p style=\"font-style:italic; color:#6F8A53;\">" + shownCorrectCount + "</p><td><td align=\"right\"><p style=\"font-style:italic; color:#6F8A53;\">|</p><td><td align=\"right\"><p style=\"font-style:italic; color:#6F8A53;\">" + boxCorrectCount + "</p><td></tr></table></td>\r\n");
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td align=\"right\"><p style=\"font-style:italic; color:#BF3C3C;\">" + shownMistakeCount + "</p><td><td align=\"right\"><p style=\"font-style:italic; color:#BF3C3C;\">|</p><td><td align=\"right\"><p style=\"font-style:italic; color:#BF3C3C;\">" + boxMistakeCount + "</p><td></tr></table></td>\r\n");
                                    }
                                    else
                                    {
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><p style=\"font-style:italic; color:#67A9BF;\">" + shownQueryCount + "</p></td>\r\n");
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><p style=\"font-style:italic; color:#6F8A53;\">" + shownCorrectCount + "</p></td>\r\n");
                                        sw.Write("\t\t\t\t\t<td style=\"border: 1px solid #C8C8C8;\" valign=\"top\" align=\"center\"><p style=\"font-style:italic; color:#BF3C3C;\">" + shownMistakeCount + "</p></td>\r\n");
                                    }
                                }

                                sw.Write("\t\t\t\t</tr>\r\n");
                            }

                            j += 1;
                        }
                        while (j < rows.Length);
                    }
                }

                // The unchaptered view has a single result set, so the progress window is closed
                // and the loop is left after the first pass.
                if (chapterSort != true)
                {
                    progress.Finished();
                    break;
                }
                // i caps the passes at the number of themes. That is also the most the selection
                // above can return, since each theme is picked at most once.
                i = i + 1;
            }
            while (i < GlossarData.THEME.Count);

            // The chapter-mode window is closed here. The other mode's window was finished inside
            // the loop, and it was never created when the theme filter was empty.
            if (chapterSort == true)
            {
                progress.Finished();
                if (progress != null)
                    progress.Dispose();
            }

            sw.Write("\t\t\t</table>\r\n");
            sw.Write("\t\t</center>\r\n");

            // write end
            sw.Write("\t</body>\r\n</html>");

            // Flush pushes the writer's buffer into ms, and resetting Position lets the caller
            // read the page from its start. sw is not disposed, because disposing a StreamWriter
            // closes the stream under it.
            sw.Flush();
            ms.Position = 0L;
            return ms;
        }
    }
}
