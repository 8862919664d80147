// Stand-in for the CSV reader source plug-in (CsvFileReader, EmptyLineBehavior): reads rows of a
// CSV stream through the served CsvHelper parser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

/// <summary>What ReadRow gives for an empty line.</summary>
public enum EmptyLineBehavior
{
	NoColumns,
	EmptyColumn,
	Ignore,
	EndOfFile,
}

public class CsvFileReader : IDisposable
{
	private readonly CsvParser parser;
	private readonly EmptyLineBehavior emptyLineBehavior;

	public CsvFileReader(Stream stream, EmptyLineBehavior emptyLineBehavior)
	{
		this.emptyLineBehavior = emptyLineBehavior;
		var configuration = new CsvConfiguration(CultureInfo.InvariantCulture) { IgnoreBlankLines = emptyLineBehavior == EmptyLineBehavior.Ignore };
		parser = new CsvParser(new StreamReader(stream), configuration);
	}

	/// <summary>Reads the next row into columns (cleared first); false at the end of the stream.</summary>
	public bool ReadRow(List<string> columns)
	{
		columns.Clear();
		if (!parser.Read())
			return false;
		string[] record = parser.Record;
		bool empty = record.Length == 1 && record[0].Length == 0 && parser.RawRecord.Trim('\r', '\n').Length == 0;
		if (empty && emptyLineBehavior == EmptyLineBehavior.EndOfFile)
			return false;
		if (!empty || emptyLineBehavior == EmptyLineBehavior.EmptyColumn)
			columns.AddRange(record);
		return true;
	}

	public void Dispose()
	{
		parser.Dispose();
	}
}
