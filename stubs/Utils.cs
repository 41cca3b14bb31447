// Stand-in for the application runtime: text, number and file utilities, collections, the base of
// the structured data types, and the keys of the session cookie. A small replacement written from
// the project's calls, not the runtime itself.
namespace GeneXus.Utils {
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Linq;
   using System.Reflection;
   using System.Web.Script.Serialization;
   using System.Xml;
   using System.Xml.Linq;
   using GeneXus.Application;

   public static class StringUtil
   {
      public static string RTrim( string s ) => (s ?? "").TrimEnd();

      public static string Trim( string s ) => (s ?? "").Trim();

      /// <summary>The number rounded to the decimals, right-aligned to the length.</summary>
      public static string Str( decimal value, int length, int decimals ) => Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);

      public static string StringReplace( string s, string from, string to ) => (s ?? "").Replace(from, to);

      public static int Len( string s ) => (s ?? "").Length;

      /// <summary>From the 1-based start, length characters; -1 takes the rest.</summary>
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Min(Math.Max(start - 1, 0), s.Length);
         return length < 0 ? s.Substring(from) : s.Substring(from, Math.Min(length, s.Length - from));
      }

      /// <summary>Ordinal comparison that ignores trailing blanks.</summary>
      public static int StrCmp( string a, string b ) => String.CompareOrdinal(RTrim(a), RTrim(b));

      public static string Concat( string first, string second, string separator ) => first + separator + second;

      public static string PadR( string s, int length, string fill ) => (s ?? "").PadRight(length, fill[0]);
   }

   public static class NumberUtil
   {
      static readonly Random random = new Random();

      /// <summary>A number from 0 up to, not including, 1.</summary>
      public static double Random( )
      {
         lock ( random ) return random.NextDouble();
      }

      /// <summary>The number that the text holds, with the given decimal point; 0 when it holds none.</summary>
      public static decimal Val( string text, string decimalPoint )
      {
         NumberFormatInfo format = new NumberFormatInfo { NumberDecimalSeparator = decimalPoint };
         return Decimal.TryParse((text ?? "").Trim(), NumberStyles.Number, format, out decimal value) ? value : 0;
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public class GxSimpleCollection<T> : List<T>
   {
      /// <summary>Replaces the items with those of a JSON list such as [0,1]; false when the text is no such list.</summary>
      public bool FromJSonString( string json, object messages )
      {
         Clear();
         try
         {
            AddRange(new JavaScriptSerializer().Deserialize<List<T>>(json) ?? new List<T>());
            return true;
         }
         catch ( Exception e ) when ( e is ArgumentException || e is InvalidOperationException || e is FormatException || e is OverflowException )
         {
            return false;
         }
      }
   }

   /// <summary>The list type of the structured data types; Item is 1-based.</summary>
   public class GxSdtList<T> : List<T>
   {
      public T Item( int index ) => this[index - 1];

      /// <summary>Position 0 appends; any other inserts at that 1-based position.</summary>
      public void Add( T item, int position )
      {
         if ( position == 0 ) Add(item);
         else Insert(position - 1, item);
      }

      /// <summary>A stable sort by the named property.</summary>
      public void Sort( string property )
      {
         PropertyInfo key = typeof(T).GetProperty("gxTpr_" + property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
         List<T> sorted = this.OrderBy(item => key.GetValue(item)).ToList();
         Clear();
         AddRange(sorted);
      }
   }

   /// <summary>
   /// The base of the structured data types. Their XML has one element per gxTpr_ property, named
   /// like it (case aside); a list property holds one element per item.
   /// </summary>
   public abstract class GxSdtBase
   {
      protected IGxContext context;

      protected GxSdtBase( IGxContext context ) { this.context = context; }

      /// <summary>Reads the values that the XML holds; false, with nothing read, when it holds none.</summary>
      public bool FromXml( string xml, object messages, string name, string ns )
      {
         XElement root;
         try
         {
            root = XElement.Parse(xml);
         }
         catch ( XmlException )
         {
            return false;
         }
         Read(root);
         return true;
      }

      void Read( XElement element )
      {
         foreach ( XElement child in element.Elements() )
         {
            PropertyInfo property = GetType().GetProperty("gxTpr_" + child.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if ( property == null ) continue;
            if ( property.GetValue(this) is IList list )
            {
               list.Clear();
               foreach ( XElement itemElement in child.Elements() )
               {
                  GxSdtBase item = (GxSdtBase)Activator.CreateInstance(property.PropertyType.GetGenericArguments()[0], context);
                  item.Read(itemElement);
                  list.Add(item);
               }
            }
            else
            {
               property.SetValue(this, Convert.ChangeType(child.Value, property.PropertyType, CultureInfo.InvariantCulture));
            }
         }
      }

      /// <summary>The XML of the type's plain values, named after the type without its "Sdt".</summary>
      public string ToXml( )
      {
         return new XElement(GetType().Name.Substring(3),
            GetType().GetProperties().Where(p => p.Name.StartsWith("gxTpr_")).Select(p => new XElement(p.Name.Substring(6), p.GetValue(this)))).ToString();
      }
   }
}

namespace GeneXus.Storage {
   using System;
   using System.IO;
   using System.Text;

   /// <summary>A text file below a base folder. A failing step sets ErrCode and ErrDescription instead of throwing.</summary>
   public class GxFile
   {
      readonly string baseFolder;
      StreamWriter writer;

      public GxFile( string baseFolder ) { this.baseFolder = baseFolder; }

      public string Source { get; set; } = "";
      public int ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      public string GetAbsoluteName( ) => Path.GetFullPath(Path.Combine(baseFolder, Source));

      public void Create( ) { Run(() => File.Create(GetAbsoluteName()).Dispose()); }

      /// <summary>Opens the file for writing from its start; an empty encoding is UTF-8.</summary>
      public void OpenWrite( string encoding )
      {
         Run(() => writer = new StreamWriter(GetAbsoluteName(), false, encoding.Length == 0 ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding)));
      }

      public void WriteLine( string line ) { Run(() => writer.WriteLine(line)); }

      public void Close( )
      {
         Run(() => writer?.Dispose());
         writer = null;
      }

      void Run( Action step )
      {
         ErrCode = 0;
         ErrDescription = "";
         try
         {
            step();
         }
         catch ( Exception e ) when ( e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException )
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
      }
   }
}

namespace GeneXus.Encryption {
   using System;
   using System.Configuration;
   using System.Security.Cryptography;

   public static class Crypto
   {
      /// <summary>A new random key, as 32 hexadecimal digits.</summary>
      public static string GetEncryptionKey( )
      {
         byte[] key = new byte[16];
         using ( RandomNumberGenerator random = RandomNumberGenerator.Create() ) random.GetBytes(key);
         return BitConverter.ToString(key).Replace("-", "");
      }

      /// <summary>The server's key, from the setting ServerKey.</summary>
      public static string GetServerKey( ) => ConfigurationManager.AppSettings["ServerKey"];
   }
}
