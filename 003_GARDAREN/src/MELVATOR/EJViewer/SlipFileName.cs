/*
 * Recognises slip text files whose names contain a timestamp and exposes that timestamp for
 * display. TryParse returns false with a null result for any name it cannot read, so callers can
 * filter a directory listing without exceptions.
 */
using System;

namespace GARDAREN.MELVATOR.EJViewer
{
   internal class SlipFileName : IParsedFile
   {
      public string Name { get; private set; }
      public DateTime Date { get; private set; }
      public DateTime LastWriteTime { get; private set; }

      public static bool TryParse(string file , out SlipFileName slip)
      {
         // The extension check ignores case, so .TXT also qualifies.
         if (System.IO.Path.GetExtension(file).ToLower() == ".txt")
         {
            string fileName = System.IO.Path.GetFileName(file);

            int year, month, day, hour, minute, second;
            // Characters 4 to 17 of the file name are read as yyyyMMddHHmmss, with the name
            // including its extension; a shorter name is rejected.
            if (fileName.Length >= 18 &&
                Int32.TryParse(fileName.Substring(4, 4), out year) &&
                Int32.TryParse(fileName.Substring(8, 2), out month) &&
                Int32.TryParse(fileName.Substring(10, 2), out day) &&
                Int32.TryParse(fileName.Substring(12, 2), out hour) &&
                Int32.TryParse(fileName.Substring(14, 2), out minute) &&
                Int32.TryParse(fileName.Substring(16, 2), out second)
                )
            {
               // Digits that parse but form no real moment, such as month 13, make the DateTime
               // constructor throw; the catch turns that into a false result.
               try
               {
                  DateTime date = new DateTime(year, month, day, hour, minute, second);

                  // Name keeps the path exactly as passed in, not just the file name.
                  slip = new SlipFileName { Name = file, Date = date };
                  return true;

               }
               catch (Exception)
               {

               }

            }
         }

         slip = null;
         return false;
      }

      public object[] GetObjectArray()
      {
         // Returns a single column: the date as day.month.year with 24-hour time.
         return new object[] { Date.ToString("dd.MM.yyyy HH:mm:ss") };
      }

   }
}
