/*
 * Turns a timesheet export into rows, each holding a project name and an integer value per day.
 * Read first tries the bytes as an Excel workbook. GetDateColumns takes the year from the title in
 * the first cell and maps header columns to dates, and GetAssetLines walks the rows after the
 * "Item" marker, keeping only those that GetValues can fully parse. If the Excel reader rejects
 * the header, the bytes are decoded as UTF-8 HTML and ReadHtml does the same work by node
 * position: the year from the title, dates from the header cells, names from the first column, and
 * one value row per name. Both paths share GetYearFromTitle and drop any row with a value that
 * does not parse.
 */
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataReader;
using HtmlAgilityPack;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.Model
{
    /// <summary>
    /// Klasa odczytująca dane z pliku Excel (.XLSX) Copyright.
    /// </summary>
    public class CopyrightDataReader
    {
        /// <summary>
        /// One result row: Name is the label from the first column, and Values maps each date
        /// column's date to the integer parsed from that column.
        /// </summary>
        public class DataReaderRow
        {
            //Nazwa wiersza.
            public string Name { get; set; }
            //Wartości czasochłonności zdefiniowane jako słownik (dzień, czas).

            public Dictionary<Date, int> Values { get; set; }
        }
        
        /// <summary>
        /// Odczyt danych.
        /// </summary>
        /// <returns>Lista wartości.</returns>
        public DataReaderRow[] Read(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                try
                {
                    // CreateReader picks the workbook format from the stream; a stream it does not
                    // recognise raises HeaderException, which sends the same bytes to the HTML
                    // path below.
                    using (IExcelDataReader excelReader = ExcelReaderFactory.CreateReader(stream))
                    {

                        DataSet result = excelReader.AsDataSet();

                        // Only the first worksheet is read, and a null from GetAssetLines (no
                        // columns, or no year in the title) becomes an empty array.
                        return this.GetAssetLines(result.Tables[0]) ?? Array.Empty<DataReaderRow>();
                    }
                }
                catch (ExcelDataReader.Exceptions.HeaderException)
                {
                    try
                    {
                        //Jeżeli odczyt whc to plik nie należy do tego typu => spróbuj odczytać jako html.
                        return ReadHtml(Encoding.UTF8.GetString(data));
                    }
                    catch (Exception e)
                    {
                        // Any failure while parsing the HTML, such as a missing node or a
                        // non-numeric date, is rethrown with the original exception text appended;
                        // exceptions from the Excel path other than HeaderException are not caught
                        // here.
                        throw new Exception("Nieprawidłowy plik (Incorrect file):" + Environment.NewLine + e);
                    }
                }
            }
        }

        /// <summary>
        /// Relies on fixed child positions under body: child 1 holds the title, and child 3 holds
        /// the date header, the name column and the value table, with name i paired with value row
        /// i.
        /// </summary>
        private DataReaderRow[] ReadHtml(string content)
        {
            //otwarcie i konwersja do HtmlDocument, która umożliwia iterowanie w drzewie węzłów.
            var document = new HtmlAgilityPack.HtmlDocument();

            document.LoadHtml(content);

            //Znalezienie dzieci głównego węzła (html > body).
            var mainMetadataNode = document.DocumentNode.ChildNodes["html"].ChildNodes["body"];

            //Odczyt danych do wczytania.
            int year = GetYearHtml(mainMetadataNode.ChildNodes[1]);

            if (year < 0)
            {
                // With no year, the HTML path yields null rather than an empty array, and Read
                // returns that null as is.
                return null;
            }

            var dates = GetDatesHtml(mainMetadataNode.ChildNodes[3], year);
            var projectNames = GetProjectNamesHtml(mainMetadataNode.ChildNodes[3]);
            // Each tr here holds one project's values, in the same order as the names returned by
            // GetProjectNamesHtml.
            var timeNodes = mainMetadataNode.ChildNodes[3].ChildNodes[3].ChildNodes[3].ChildNodes[1].SelectNodes("./tr");

            // Rows for which GetValuesHtml returned null, because some day failed to parse, are
            // left out.
            return projectNames.Select((project, i) => new DataReaderRow
            {
                Name = project,
                Values = GetValuesHtml(dates, timeNodes[i])
            })
            .Where(row => row.Values != null)
            .ToArray();
        }

        /// <summary>
        /// Cell i of the row is read for date i, so the row needs at least as many td cells as
        /// there are dates.
        /// </summary>
        private Dictionary<Date, int> GetValuesHtml(Date[] dates, HtmlNode time)
        {
            Dictionary<Date, int> result = new Dictionary<Date, int>();

            string[] values = time.SelectNodes("./td").Select(s => s.InnerText.Trim()).ToArray();

            //Wczytanie danych o czasochłonności.
            for (int i = 0; i < dates.Length; i++)
            {
                Date date = dates[i];

                // AllowDecimalPoint lets "8.00" parse as 8, but "7.5" and empty cells fail, and
                // the count check below then rejects the whole row.
                if (int.TryParse(values[i], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out int value))
                {
                    result[date] = value;
                }
            }

            //Nie wszystkie wartości zostały odczytane.
            if (result.Count != dates.Length)
            {
                return null;
            }

            return result;
        }

        private string[] GetProjectNamesHtml(HtmlNode projectsNode)
        {
            List<string> names = new List<string>();

            // Takes the first cell of each row of the nested name table.
            HtmlNodeCollection nameNodes = projectsNode.ChildNodes[3].ChildNodes[1].SelectNodes("./table/tr/td[position()=1]");

            foreach (HtmlNode nameNode in nameNodes)
            {
                // Prefers the text of a div inside the cell, and otherwise uses the text of the
                // cell's first child node.
                names.Add(nameNode.ChildNodes["div"] != null ? nameNode.ChildNodes["div"].InnerText.Trim() : nameNode.ChildNodes[0].InnerText.Trim());
            }

            return names.ToArray();
        }

        private Date[] GetDatesHtml(HtmlNode datesNode, int year)
        {
            // Each header cell is split on "<br>" and only the last piece is kept, so a cell like
            // "Mon<br>3/15" yields "3/15"; cells with no content give no piece and are dropped.
            var dateNodes = datesNode.SelectNodes("./tr[1]/td[2]/table/tr/td")
                .Select(s => s.InnerHtml.Trim().Split(new string[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries)?.LastOrDefault()).Where(s => s != null).ToArray();

            List<Date> dates = new List<Date>();

            foreach (string dateNode in dateNodes)
            {
                var monthDay = dateNode.Split('/');

                // The piece is read as month/day, so "3/15" gives day 15 of month 3 in the given
                // year; a non-numeric or out-of-range part throws.
                Date date = new Date(year, int.Parse(monthDay[0]), int.Parse(monthDay[1]));

                dates.Add(date);
            }

            return dates.ToArray();
        }

        private int GetYearHtml(HtmlNode titleNode)
        {
            // The XPath starts with "//", so it searches the whole document, not only under
            // titleNode.
            string title = titleNode.SelectSingleNode("//tr/td/b//text()[position()=1]").InnerText.Trim();

            return GetYearFromTitle(title);
        }

        private int GetYearFromTitle(string title)
        {
            //Tytuł musi zawierać ciąg znaków do pobranie roku.
            Match match = Regex.Match(title, @"(?<=Time Sheet for )(\d{1,2})/(\d{1,2})/(\d{2})");

            if (!match.Success)
            {
                return -1;
            }

            // The century is always taken as 20, so a year group of "24" gives 2024.
            return int.Parse("20" + match.Groups[3].Value);
            
        }

        private Dictionary<int, Date> GetDateColumns(DataTable table)
        {
            //Regex do identyfikacji kolumny z wartościami lub datami.
            Regex dateRegex = new Regex(@"\w{3}(\r\n|\W){0,1}(\d{1,2})\/(\d{1,2})");

            //Odczytanie roku z tabeli.
            int year = GetYearFromTitle(table.Rows[0].ItemArray[0].ToString());

            if (year < 0)
            {
                return null;
            }

            //Kolumny z datami są na tym wierszu.
            DataRow row = table.Rows[1];

            Dictionary<int, Date> indexDate = new Dictionary<int, Date>();

            //Przejście po kolumnach wiersza w celu identyfikacji pełnego zbioru dat z kolumn Excel.
            for (int colIndex = 0; colIndex < row.ItemArray.Length; colIndex++)
            {
                // Empty cells become an empty string and never match.
                string item = row.ItemArray[colIndex]?.ToString() ?? string.Empty;

                //Komórka z wynikiem regex => identyfikacja/parsowanie daty.
                if (dateRegex.IsMatch(item))
                {
                    //Odczyt daty.
                    Match match = dateRegex.Match(item);

                    if (match.Groups.Count >= 4)
                    {
                        // Groups 2 and 3 hold the month and day; group 1 is only the separator.
                        int month = int.Parse(match.Groups[2].Value);
                        int day = int.Parse(match.Groups[3].Value);

                        //Dodanie daty do przypisania z odczytem wartości z wiersza.
                        indexDate.Add(colIndex, new Date(year, month, day));
                    }
                }
            }

            // Keys are zero-based column indexes, so a date header in the sixth column is stored
            // under key 5.
            return indexDate;
        }

        /// <summary>
        /// Needs at least one date column, since Max on an empty dictionary throws
        /// InvalidOperationException.
        /// </summary>
        private Dictionary<Date, int> GetValues(Dictionary<int, Date> indexDate, DataRow row)
        {
            //Odczyt wartości tylko jeżeli jest komplet danych tj. wszystkie daty miesiąca.
            if (row.ItemArray.Length < indexDate.Max(s => s.Key))
            {
                return null;
            }

            Dictionary<Date, int> result = new Dictionary<Date, int>();

            //Wczytanie danych o czasochłonności.
            foreach (var item in indexDate)
            {
                // The default number style allows no decimal point, so a single empty, decimal or
                // text cell under any date column rejects the whole row.
                if (!int.TryParse(row[item.Key].ToString(), out int value))
                {
                    return null;
                }

                result.Add(item.Value, value);
            }

            return result;
        }

        private DataReaderRow[] GetAssetLines(DataTable table)
        {
            if (table.Columns.Count == 0)
            {
                return null;
            }

            List<DataReaderRow> lines = new List<DataReaderRow>();

            //Flaga wykrycia początku wartości tabeli.
            bool tableValueStart = false;

            //Wczytanie listy kolumn z datami w pliku.
            Dictionary<int, Date> indexDate = this.GetDateColumns(table);

            if (indexDate == null)
            {
                return null;
            }

            // The marker checks come before the start flag, so every row before "Item" is ignored,
            // and any later "Item" or "Asset" rows are skipped instead of being read as data.
            foreach (DataRow row in table.Rows)
            {
                // DBNull cells give an empty string here, so such a row is skipped.
                string lineFirstColumn = row[0].ToString().Trim();
                //Poprzedni wiersz może zawierać elementy nagłówkowe.
                if (string.IsNullOrWhiteSpace(lineFirstColumn) || row.ItemArray.Length < 7)
                {
                    continue;
                }
                else if (lineFirstColumn == "Asset")
                {
                    continue;
                }
                else if (lineFirstColumn == "Item")
                {
                    tableValueStart = true;
                    continue;
                }
                else if (tableValueStart)
                {
                    Dictionary<Date, int> values = this.GetValues(indexDate, row);

                    //wartości obsługujemy tylko jeżeli są kompletne.
                    if (values != null && values.Count == indexDate.Count)
                    {
                        DataReaderRow line = new DataReaderRow
                        {
                            Name = lineFirstColumn,
                            Values = values
                        };

                        lines.Add(line);
                    }
                }
            }

            return lines.ToArray();
        }
    }
}
