// Small replacement for GemBox.Spreadsheet (a commercial kit, not served): the members that 044's
// SpreadsheetService calls. A workbook is held in memory as worksheets of rows of cells; it is read
// from and written to .xlsx through MiniExcel. No styles, formulas or other file formats.
namespace GemBox.Spreadsheet
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using MiniExcelLibs;

	public class ExcelFile
	{
		public ExcelWorksheetCollection Worksheets { get; } = new ExcelWorksheetCollection();

		/// <summary>Reads every worksheet of an .xlsx stream, its cells' values as the file holds them.</summary>
		public static ExcelFile Load(Stream stream)
		{
			var memory = new MemoryStream();
			stream.CopyTo(memory);
			var file = new ExcelFile();
			foreach (var sheetName in MiniExcel.GetSheetNames(Rewound(memory)))
			{
				var worksheet = file.Worksheets.Add(sheetName);
				var rowIndex = 0;
				foreach (var row in MiniExcel.Query(Rewound(memory), false, sheetName, ExcelType.XLSX).Cast<IDictionary<string, object>>())
				{
					foreach (var cell in row.Where(o => o.Value != null))
					{
						worksheet.Cells[rowIndex, ColumnIndex(cell.Key)].Value = cell.Value;
					}

					rowIndex++;
				}
			}

			return file;
		}

		/// <summary>Writes every worksheet to the stream as .xlsx.</summary>
		public void Save(Stream stream)
		{
			var sheets = new Dictionary<string, object>();
			foreach (var worksheet in this.Worksheets)
			{
				var columnCount = Math.Max(1, worksheet.Rows.Max(o => o.Cells.Count));
				sheets.Add(worksheet.Name, worksheet.Rows.Select(row => Enumerable.Range(0, columnCount).ToDictionary(i => ColumnName(i), i => i < row.Cells.Count ? row.Cells[i].Value : null)).ToList());
			}

			MiniExcel.SaveAs(stream, sheets, false, excelType: ExcelType.XLSX);
		}

		private static Stream Rewound(Stream stream)
		{
			stream.Position = 0;
			return stream;
		}

		private static int ColumnIndex(string columnName) => columnName.Aggregate(0, (index, letter) => index * 26 + letter - 'A' + 1) - 1;

		private static string ColumnName(int index) => index < 26 ? ((char)('A' + index)).ToString() : ColumnName(index / 26 - 1) + (char)('A' + index % 26);
	}

	public class ExcelWorksheetCollection : List<ExcelWorksheet>
	{
		public ExcelWorksheet Add(string name)
		{
			var worksheet = new ExcelWorksheet(name);
			this.Add(worksheet);
			return worksheet;
		}
	}

	public class ExcelWorksheet
	{
		public ExcelWorksheet(string name)
		{
			this.Name = name;
			this.Cells = new CellRange(this);
		}

		public string Name { get; }

		public ExcelRowCollection Rows { get; } = new ExcelRowCollection();

		public CellRange Cells { get; }
	}

	/// <summary>The worksheet's cells by row and column (from 0); a cell is made when first named.</summary>
	public class CellRange
	{
		private readonly ExcelWorksheet worksheet;

		internal CellRange(ExcelWorksheet worksheet)
		{
			this.worksheet = worksheet;
		}

		public ExcelCell this[int row, int column] => this.worksheet.Rows[row].Cells[column];
	}

	/// <summary>The rows from 0; naming a row past the last adds the rows up to it. Count is the rows so made.</summary>
	public class ExcelRowCollection : IEnumerable<ExcelRow>
	{
		private readonly List<ExcelRow> rows = new List<ExcelRow>();

		public int Count => this.rows.Count;

		public ExcelRow this[int index]
		{
			get
			{
				while (this.rows.Count <= index)
				{
					this.rows.Add(new ExcelRow());
				}

				return this.rows[index];
			}
		}

		public void Remove(int index) => this.rows.RemoveAt(index);

		public IEnumerator<ExcelRow> GetEnumerator() => this.rows.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public class ExcelRow
	{
		public ExcelCellCollection Cells { get; } = new ExcelCellCollection();
	}

	/// <summary>A row's cells from 0; naming a cell past the last adds the cells up to it.</summary>
	public class ExcelCellCollection : IEnumerable<ExcelCell>
	{
		private readonly List<ExcelCell> cells = new List<ExcelCell>();

		public int Count => this.cells.Count;

		public ExcelCell this[int index]
		{
			get
			{
				while (this.cells.Count <= index)
				{
					this.cells.Add(new ExcelCell());
				}

				return this.cells[index];
			}
		}

		public IEnumerator<ExcelCell> GetEnumerator() => this.cells.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	public class ExcelCell
	{
		public object Value { get; set; }
	}
}
