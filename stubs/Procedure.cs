// Stand-in for the application runtime: the base classes of the project's procedures and of its
// web procedures. A small replacement written from the project's calls, not the runtime itself.
namespace GeneXus.Procedure {
   using System;
   using System.IO;
   using System.Security.Cryptography;
   using System.Text;
   using System.Threading;
   using System.Web;
   using GeneXus.Application;
   using GeneXus.Utils;

   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public virtual void initialize( ) { }

      public virtual void cleanup( ) { }

      /// <summary>Ends the application context: the request, when there is one, goes straight to its end.</summary>
      protected void ExitApp( )
      {
         context.HttpContext?.ApplicationInstance?.CompleteRequest();
      }
   }

   /// <summary>A procedure that the web server runs as the handler of its own address.</summary>
   public abstract class GXWebProcedure : GXProcedure, IHttpHandler
   {
      int nextPar;

      public bool IsReusable => false;

      public void ProcessRequest( HttpContext httpContext ) { webExecute(); }

      public abstract void webExecute( );

      /// <summary>The next of the comma-separated parameters of the query, or "" when none is left.</summary>
      protected string GetNextPar( )
      {
         string query = context.HttpContext?.Request.Url.Query.TrimStart('?') ?? "";
         string[] pars = query.Length == 0 ? new string[0] : query.Split(',');
         return nextPar < pars.Length ? HttpUtility.UrlDecode(pars[nextPar++]) : "";
      }

      protected bool isJsOutputEnabled( ) => context.isAjaxRequest();

      /// <summary>AES with a key derived from the key text; the result is the IV and the cipher text in base64.</summary>
      protected string Encrypt64( string text, string key )
      {
         using ( Aes aes = NewAes(key) )
         using ( MemoryStream output = new MemoryStream() )
         {
            output.Write(aes.IV, 0, aes.IV.Length);
            byte[] plain = Encoding.UTF8.GetBytes(text);
            using ( CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write) ) crypto.Write(plain, 0, plain.Length);
            return Convert.ToBase64String(output.ToArray());
         }
      }

      /// <summary>The text that Encrypt64 encrypted with the same key, or "" when it can't be read.</summary>
      protected string Decrypt64( string text, string key )
      {
         try
         {
            byte[] data = Convert.FromBase64String(text);
            using ( Aes aes = NewAes(key) )
            {
               byte[] iv = new byte[16];
               Array.Copy(data, iv, 16);
               aes.IV = iv;
               return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
         }
         catch ( Exception e ) when ( e is FormatException || e is ArgumentException || e is CryptographicException )
         {
            return "";
         }
      }

      static Aes NewAes( string key )
      {
         Aes aes = Aes.Create();
         using ( SHA256 sha = SHA256.Create() ) aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
         return aes;
      }

      /// <summary>Runs the work on a pool thread. A failure is logged there, so it never ends the host's process.</summary>
      protected void Submit( WaitCallback work, object state )
      {
         ThreadPool.QueueUserWorkItem(s =>
         {
            try
            {
               work(s);
            }
            catch ( Exception e )
            {
               GXUtil.SaveToEventLog("Submit", e);
            }
         }, state);
      }
   }
}
