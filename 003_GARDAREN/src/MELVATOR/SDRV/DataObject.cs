/*
 * Base for records stored one per line in text files. WriteToFile overwrites the file with each
 * object's ToString output on its own line. ReadFromFile reads the file back and builds one object
 * per non-empty line through the parser chosen by DataType.
 */
using System;
using System.IO;
using System.Collections;

namespace GARDAREN.MELVATOR.SDRV
{
	internal abstract class DataObject
	{
		public static void WriteToFile(string filename, DataObject[] dataObjects)
		{
			using (StreamWriter f = new StreamWriter(filename, false))
			{
				foreach(DataObject dataObject in dataObjects)
				{
					f.WriteLine(dataObject.ToString());
				}
			}
		}

		public static void WriteToFile(string filename, DataObject dataObject)
		{
			using (StreamWriter f = new StreamWriter(filename, false))
			{
				f.WriteLine(dataObject.ToString());
			}
		}

		public static DataObject[] ReadFromFile(string filename, DataType dataType)
		{
			ArrayList entries = new ArrayList();

			using (StreamReader f = new StreamReader(filename))
			{
				string line;
				while((line = f.ReadLine()) != null)
				{
					// Blank lines are skipped, so a file with only blank lines gives an empty
					// array for any DataType without reaching Parse.
					if(line != "")
					{
						entries.Add(Parse(line, dataType));
					}
				}
			}
			return (DataObject[])entries.ToArray(typeof(DataObject));
		}

		private static DataObject Parse(string str, DataType type)
		{
			switch (type)
			{
				case DataType.FirmwareInfo:
					return FirmwareInfoEntry.Parse(str);
				case DataType.FS_Directory:
					return FileSystemEntry.Parse(str);
			}
			throw new ArgumentException("Unsupported data object type", "type");
		}
	}
}
