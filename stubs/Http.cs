// Stand-in for the application runtime: the session and the HTTP response that the programs use.
// A small replacement written from the project's calls, not the runtime itself.
namespace GeneXus.Http {
   using System.Collections.Generic;
   using System.Linq;
   using System.Web;

   public interface IGxSession
   {
      IEnumerable<string> Keys { get; }
      string Get( string key );
      void Set( string key, string value );
   }

   /// <summary>The request's session when there is one, else values kept in memory. A missing value is "".</summary>
   public class GxSession : IGxSession
   {
      readonly HttpSessionStateBase web;
      readonly Dictionary<string, string> values = new Dictionary<string, string>();

      public GxSession( HttpSessionStateBase web ) { this.web = web; }

      public IEnumerable<string> Keys => web != null ? web.Keys.Cast<string>().ToList() : values.Keys.ToList();

      public string Get( string key )
      {
         if ( web != null ) return web[key] as string ?? "";
         return values.TryGetValue(key, out string value) ? value : "";
      }

      public void Set( string key, string value )
      {
         if ( web != null ) web[key] = value;
         else values[key] = value;
      }
   }
}

namespace GeneXus.Http.Server {
   using System;
   using System.Web;
   using GeneXus.Application;

   /// <summary>Writes to the context's HTTP response; a batch context has none, and nothing is written.</summary>
   public class GxHttpResponse
   {
      readonly IGxContext context;

      public GxHttpResponse( IGxContext context ) { this.context = context; }

      HttpResponseBase Response => context.HttpContext?.Response;

      public void AppendHeader( string name, string value )
      {
         if ( Response == null ) return;
         if ( String.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase) ) Response.ContentType = value;
         else Response.AppendHeader(name, value);
      }

      public void AddFile( string fileName ) { Response?.TransmitFile(fileName); }

      public void AddString( string text ) { Response?.Write(text); }
   }
}
