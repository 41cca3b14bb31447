// Stand-in for the application runtime's data layer: data stores from the settings and a cursor
// provider that runs a helper's SQL on PostgreSQL through Npgsql. A small replacement written from
// the project's calls, not the runtime itself.
namespace GeneXus.Data {
   using System.Configuration;
   using GeneXus.Application;
   using Npgsql;

   public interface IGxDataStore
   {
      NpgsqlConnection Connection { get; }
      void Close( );
   }

   /// <summary>One database of the settings; its connection opens on first use.</summary>
   public class GxDataStore : IGxDataStore
   {
      readonly string connectionString;
      NpgsqlConnection connection;

      public GxDataStore( string connectionString ) { this.connectionString = connectionString; }

      public NpgsqlConnection Connection
      {
         get
         {
            if ( connection == null )
            {
               connection = new NpgsqlConnection(connectionString);
               connection.Open();
            }
            return connection;
         }
      }

      public void Close( )
      {
         connection?.Dispose();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      /// <summary>Gives the context one store per Npgsql connection string of the settings, under its name.</summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( ConnectionStringSettings settings in ConfigurationManager.ConnectionStrings )
         {
            if ( settings.ProviderName == "Npgsql" ) context.DataStores[settings.Name] = new GxDataStore(settings.ConnectionString);
         }
      }
   }
}

namespace GeneXus.Data.NTier {
   using System;
   using System.Collections.Generic;
   using System.Data;
   using GeneXus.Application;
   using Npgsql;

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, Object[] parms );
      void execute( int cursor, Object[] parms );
      int getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   /// <summary>A program's cursors: the SQL of each and how a row fills its buffers.</summary>
   public abstract class DataStoreHelperBase
   {
      /// <summary>
      /// The cursor's SQL for the values given to dynParam and execute. Every value that it uses
      /// is added to bound through Bind, and the SQL names it by what Bind answers.
      /// </summary>
      public abstract string getStatement( int cursor, Object[] dynConstraints, Object[] parms, List<Object> bound );

      public abstract void getResults( int cursor, IDataRecord rs, Object[] buf );

      protected static string Bind( List<Object> bound, Object value )
      {
         bound.Add(value);
         return "@p" + (bound.Count - 1);
      }

      /// <summary>The column's value, or empty for a null; fixed-length text loses its padding.</summary>
      protected static T Get<T>( IDataRecord rs, int column, T empty )
      {
         if ( rs.IsDBNull(column) ) return empty;
         Object value = rs.GetValue(column);
         if ( rs.GetDataTypeName(column).StartsWith("character(") ) value = ((string)value).TrimEnd(' ');
         return (T)value;
      }
   }

   /// <summary>
   /// Runs the helper's cursors on the "Default" store of the context, the only one that the
   /// programs read. getStatus answers 101 once the last row has been read.
   /// </summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      readonly IGxContext context;
      readonly DataStoreHelperBase helper;
      readonly Object[][] buffers;
      readonly Object[][] dynConstraints;
      readonly NpgsqlDataReader[] readers;
      readonly int[] status;

      public DataStoreProvider( IGxContext context, DataStoreHelperBase helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         dynConstraints = new Object[buffers.Length][];
         readers = new NpgsqlDataReader[buffers.Length];
         status = new int[buffers.Length];
      }

      /// <summary>parms holds the constraint values, then their types.</summary>
      public void dynParam( int cursor, Object[] parms ) { dynConstraints[cursor] = (Object[])parms[0]; }

      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         List<Object> bound = new List<Object>();
         string sql = helper.getStatement(cursor, dynConstraints[cursor], parms, bound);
         NpgsqlCommand command = new NpgsqlCommand(sql, context.GetDataStore("Default").Connection);
         for ( int i = 0 ; i < bound.Count ; i++ ) command.Parameters.AddWithValue("p" + i, bound[i]);
         readers[cursor] = command.ExecuteReader();
         readNext(cursor);
      }

      public int getStatus( int cursor ) => status[cursor];

      public void readNext( int cursor )
      {
         if ( readers[cursor] != null && readers[cursor].Read() )
         {
            status[cursor] = 0;
            helper.getResults(cursor, readers[cursor], buffers[cursor]);
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public void close( int cursor )
      {
         readers[cursor]?.Dispose();
         readers[cursor] = null;
      }
   }
}
