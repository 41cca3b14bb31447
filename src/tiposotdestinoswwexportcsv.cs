/*
 * Builds a semicolon-separated CSV of destination rows for the current user's grid view and
 * returns it to the browser as a downloadable attachment. After an authorization check,
 * executePrivate runs a fixed chain of steps: create and open a randomly named file, restore the
 * saved grid state (sorting and filters), build the column list and write the header, query the
 * rows and write one line per row, then close the file and attach it to the response. The steps
 * share state only through instance fields, so each step relies on fields that earlier steps
 * filled. Any step can end the chain by setting returnInSub, which CHECKSTATUS does when the file
 * reports an error, after writing that error to the response instead of the file.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Encryption;
   using GeneXus.Http;
   using GeneXus.Http.Server;
   using GeneXus.Procedure;
   using GeneXus.Security;
   using GeneXus.Storage;
   using GeneXus.Utils;
   /// <summary>
   /// Session state is required because both the column selector and the grid state are read from
   /// the user session before the session-independent defaults are tried.
   /// </summary>
   public class tiposotdestinoswwexportcsv : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Entry point for an HTTP request: it ensures a session cookie exists, reads the request
      /// parameters once, and runs the export only when no web error has been flagged.
      /// </summary>
      public override void webExecute( )
      {
         context.SetDefaultTheme("WorkWithPlusTheme");
         initialize();
         // A missing or blank GX_SESSION_ID cookie is replaced by a new one holding the encryption
         // key encrypted with the server key, so the decrypt step below always has a value to work
         // with.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", context.GetHttpSecure( ));
         }
         // GXKey is recovered on every request by decrypting the cookie with the same server key
         // used to create it.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Parameters are fetched only when none have been read yet, so a repeated call does not
         // consume the next parameter.
         if ( nGotPars == 0 )
         {
            gxfirstwebparm = GetNextPar( );
            toggleJsOutput = isJsOutputEnabled( );
         }
         // cleanup runs even when the export is skipped because of a web error, so connections and
         // the application exit are handled on both paths.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      /// <summary>
      /// Standalone construction: it creates its own context and marks itself as main, which makes
      /// cleanup close that context's connections.
      /// </summary>
      public tiposotdestinoswwexportcsv( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsEvvorioReport = context.GetDataStore("EvvorioReport");
         dsAzure = context.GetDataStore("Azure");
         dsActa = context.GetDataStore("Acta");
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Construction for a caller that already has a context; IsMain stays false, so cleanup
      /// leaves the caller's connections open.
      /// </summary>
      public tiposotdestinoswwexportcsv( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsEvvorioReport = context.GetDataStore("EvvorioReport");
         dsAzure = context.GetDataStore("Azure");
         dsActa = context.GetDataStore("Acta");
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Synchronous in-process run, with fields reset by initialize before the chain starts.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the export in the background on a separate instance that copies this context's submit
      /// configuration, so the two instances do not share fields.
      /// </summary>
      public void executeSubmit( )
      {
         tiposotdestinoswwexportcsv objtiposotdestinoswwexportcsv;
         objtiposotdestinoswwexportcsv = new tiposotdestinoswwexportcsv();
         objtiposotdestinoswwexportcsv.context.SetSubmitInitialConfig(context);
         objtiposotdestinoswwexportcsv.initialize();
         // The new instance is passed as the state object, and executePrivateCatch casts it back
         // before running the chain on it.
         Submit( executePrivateCatch,objtiposotdestinoswwexportcsv);
      }

      /// <summary>
      /// Background wrapper: any exception is logged to the event log under "Design" and then
      /// rethrown unchanged, so it is not swallowed.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((tiposotdestinoswwexportcsv)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Drives the whole export; the order of the steps matters because each one reads fields that
      /// the previous ones set.
      /// </summary>
      void executePrivate( )
      {
         // The functionality key tiposotdestinosww_Execute decides access; the result arrives
         // through the out parameter.
         new GeneXus.Programs.wwpbaseobjects.secgamisauthbyfunctionalitykey(context ).execute( "tiposotdestinosww_Execute", out  AV8IsAuthorized) ;
         // When access is denied, no file is created and nothing is written to the response here;
         // only a pending redirect and cleanup still happen.
         if ( AV8IsAuthorized )
         {
            new GeneXus.Programs.wwpbaseobjects.loadwwpcontext(context ).execute( out  AV9WWPContext) ;
            /* Execute user subroutine: 'PREPARECSV' */
            S111 ();
            // returnInSub is reset at the start of every step and set to true only by CHECKSTATUS,
            // so this check ends the run right after a file error, with cleanup called before
            // returning.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            /* Execute user subroutine: 'LOADGRIDSTATE' */
            S201 ();
            // Grid state has to be loaded before PRINTDATA, because it fills the sort and filter
            // fields that the query reads.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            /* Execute user subroutine: 'LOADCOLUMNSELECTOR' */
            S141 ();
            // The column selector writes the header right after the file is opened and before any
            // data row; the same selector then decides which fields each row contains.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            /* Execute user subroutine: 'PRINTDATA' */
            S161 ();
            // An early return out of PRINTDATA leaves the file open, and this path does not close
            // it.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            /* Execute user subroutine: 'RETURNCSV' */
            S191 ();
            // RETURNCSV is the only step that attaches the file to the response; if it stops
            // early, the response holds just the error text from CHECKSTATUS.
            if ( returnInSub )
            {
               cleanup();
               return;
            }
         }
         // A redirect queued by any step is carried out here, and wjLoc is cleared so it is not
         // issued a second time.
         if ( context.WillRedirect( ) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Creates the output file and opens it for writing, checking the file status after each
      /// operation.
      /// </summary>
      protected void S111( )
      {
         /* 'PREPARECSV' Routine */
         returnInSub = false;
         // The random value is scaled by 10000 and truncated; for example 0.4273 becomes 4273,
         // giving the file name TiposOTDestinosWWExportCSV-4273.csv after Str pads to width 8 and
         // Trim removes the padding.
         AV14Random = (int)(NumberUtil.Random( )*10000);
         AV12Filename = "TiposOTDestinosWWExportCSV-" + StringUtil.Trim( StringUtil.Str( AV14Random, 8, 0)) + ".csv";
         AV11TextFile.Source = AV12Filename;
         // Create is checked on its own so that a failure stops the step before OpenWrite runs on
         // a file that does not exist.
         AV11TextFile.Create();
         /* Execute user subroutine: 'CHECKSTATUS' */
         S121 ();
         if (returnInSub) return;
         // The result of the second status check is not tested inside this method; executePrivate
         // reads returnInSub right after this call returns.
         AV11TextFile.OpenWrite("");
         /* Execute user subroutine: 'CHECKSTATUS' */
         S121 ();
      }

      /// <summary>
      /// Copies up to three dynamic filters from the grid state into separate per-slot fields; Item
      /// is 1-based, so Item(1) is the first filter, and any filter after the third is ignored.
      /// </summary>
      protected void S131( )
      {
         /* 'LOADGRIDSTATEFILTERVALUESANDSORTING' Routine */
         returnInSub = false;
         if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 1 )
         {
            AV42GridStateDynamicFilter = AV44GridState.gxTpr_Dynamicfilters.Item(1);
            AV31DynamicFiltersSelector1 = AV42GridStateDynamicFilter.gxTpr_Selected;
            // Only the description selector records an operator; the estado selector stores just
            // its value, so the operator fields for that slot keep their earlier values.
            if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "OTDESTINOSDESC") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               AV66OTDestinosDesc1 = AV42GridStateDynamicFilter.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "OTDESTINOSESTADO") == 0 )
            {
               // The value is parsed with "." as the decimal separator and cast to short, so "1"
               // becomes 1; a fractional value is truncated by the cast.
               AV67OTDestinosEstado1 = (short)(NumberUtil.Val( AV42GridStateDynamicFilter.gxTpr_Value, "."));
            }
            // Enabled2 depends only on there being at least two filters, not on whether the second
            // selector matched either known name.
            if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 2 )
            {
               AV34DynamicFiltersEnabled2 = true;
               AV42GridStateDynamicFilter = AV44GridState.gxTpr_Dynamicfilters.Item(2);
               AV35DynamicFiltersSelector2 = AV42GridStateDynamicFilter.gxTpr_Selected;
               if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "OTDESTINOSDESC") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV68OTDestinosDesc2 = AV42GridStateDynamicFilter.gxTpr_Value;
               }
               else if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "OTDESTINOSESTADO") == 0 )
               {
                  AV69OTDestinosEstado2 = (short)(NumberUtil.Val( AV42GridStateDynamicFilter.gxTpr_Value, "."));
               }
               // Enabled3 is set the same way, once the grid state holds at least three filters.
               if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 3 )
               {
                  AV38DynamicFiltersEnabled3 = true;
                  AV42GridStateDynamicFilter = AV44GridState.gxTpr_Dynamicfilters.Item(3);
                  AV39DynamicFiltersSelector3 = AV42GridStateDynamicFilter.gxTpr_Selected;
                  if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "OTDESTINOSDESC") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV70OTDestinosDesc3 = AV42GridStateDynamicFilter.gxTpr_Value;
                  }
                  else if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "OTDESTINOSESTADO") == 0 )
                  {
                     AV71OTDestinosEstado3 = (short)(NumberUtil.Val( AV42GridStateDynamicFilter.gxTpr_Value, "."));
                  }
               }
            }
         }
      }

      /// <summary>
      /// Chooses the columns for the export and writes the header line from the visible ones.
      /// </summary>
      protected void S141( )
      {
         /* 'LOADCOLUMNSELECTOR' Routine */
         returnInSub = false;
         AV15TextFileLine = "";
         // A selector saved in the session takes priority; otherwise the defaults are built,
         // merged with any stored user preference.
         if ( StringUtil.StrCmp(AV20Session.Get("TiposOTDestinosWWColumnsSelector"), "") != 0 )
         {
            AV19ColumnsSelectorXML = AV20Session.Get("TiposOTDestinosWWColumnsSelector");
            AV16ColumnsSelector.FromXml(AV19ColumnsSelectorXML, null, "", "");
         }
         else
         {
            /* Execute user subroutine: 'GETDEFAULTCOLUMNSELECTOR' */
            S151 ();
            if (returnInSub) return;
         }
         // Six more columns are appended after the loaded or default ones, each visible and each
         // given Order equal to the current count plus one.
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosCar";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "CarAdvisor";
         // Example: with the three default columns present, OTDestinosCar gets Order 4,
         // OTDestinosID gets 5, and so on up to OTDestinosHora at 9.
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosID";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "OT Destino";
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosFechaProceso";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "Fecha Desde Car";
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosUsuario";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "Usuario";
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosFecha";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "Fecha";
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV18ColumnsSelector_Column.gxTpr_Isvisible = true;
         AV18ColumnsSelector_Column.gxTpr_Columnname = "OTDestinosHora";
         AV18ColumnsSelector_Column.gxTpr_Displayname = "Hora";
         AV18ColumnsSelector_Column.gxTpr_Order = (short)(AV16ColumnsSelector.gxTpr_Columns.Count+1);
         AV16ColumnsSelector.gxTpr_Columns.Add(AV18ColumnsSelector_Column, 0);
         // Sorting by Order fixes the column sequence for both the header and every data row,
         // since both loops walk the list in this order.
         AV16ColumnsSelector.gxTpr_Columns.Sort("Order");
         AV74ColumnIndex = 1;
         // Every visible display name is prefixed with ";", so the line starts with an extra
         // separator.
         while ( AV74ColumnIndex <= AV16ColumnsSelector.gxTpr_Columns.Count )
         {
            AV18ColumnsSelector_Column = AV16ColumnsSelector.gxTpr_Columns.Item(AV74ColumnIndex);
            if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
            {
               // Semicolons inside display names become commas so that a name cannot split into
               // two header fields.
               AV15TextFileLine = AV15TextFileLine + ";" + StringUtil.StringReplace( AV18ColumnsSelector_Column.gxTpr_Displayname, ";", ",");
            }
            AV74ColumnIndex = AV74ColumnIndex+1;
         }
         // When no column is visible the line stays empty and no header line is written at all.
         if ( StringUtil.Len( AV15TextFileLine) > 0 )
         {
            // Starting at position 2 drops the leading separator; for example ";Pais
            // Código;Descripcion" is written as "Pais Código;Descripcion".
            AV11TextFile.WriteLine(StringUtil.Substring( AV15TextFileLine, 2, -1));
         }
      }

      /// <summary>
      /// Runs the filtered query and writes one CSV line per fetched row, using the visible
      /// selector columns in their sorted order.
      /// </summary>
      protected void S161( )
      {
         /* 'PRINTDATA' Routine */
         returnInSub = false;
         // The restored filter and sort values are copied into a second set of fields, and only
         // that second set is passed to the query.
         AV76Tiposotdestinoswwds_1_dynamicfiltersselector1 = AV31DynamicFiltersSelector1;
         AV77Tiposotdestinoswwds_2_dynamicfiltersoperator1 = AV32DynamicFiltersOperator1;
         AV78Tiposotdestinoswwds_3_otdestinosdesc1 = AV66OTDestinosDesc1;
         AV79Tiposotdestinoswwds_4_otdestinosestado1 = AV67OTDestinosEstado1;
         AV80Tiposotdestinoswwds_5_dynamicfiltersenabled2 = AV34DynamicFiltersEnabled2;
         AV81Tiposotdestinoswwds_6_dynamicfiltersselector2 = AV35DynamicFiltersSelector2;
         AV82Tiposotdestinoswwds_7_dynamicfiltersoperator2 = AV36DynamicFiltersOperator2;
         AV83Tiposotdestinoswwds_8_otdestinosdesc2 = AV68OTDestinosDesc2;
         AV84Tiposotdestinoswwds_9_otdestinosestado2 = AV69OTDestinosEstado2;
         AV85Tiposotdestinoswwds_10_dynamicfiltersenabled3 = AV38DynamicFiltersEnabled3;
         AV86Tiposotdestinoswwds_11_dynamicfiltersselector3 = AV39DynamicFiltersSelector3;
         AV87Tiposotdestinoswwds_12_dynamicfiltersoperator3 = AV40DynamicFiltersOperator3;
         AV88Tiposotdestinoswwds_13_otdestinosdesc3 = AV70OTDestinosDesc3;
         AV89Tiposotdestinoswwds_14_otdestinosestado3 = AV71OTDestinosEstado3;
         AV90Tiposotdestinoswwds_15_tftbcountry = AV46TFtbCountry;
         AV91Tiposotdestinoswwds_16_tftbcountry_sel = AV47TFtbCountry_Sel;
         AV92Tiposotdestinoswwds_17_tfotdestinosdesc = AV50TFOTDestinosDesc;
         AV93Tiposotdestinoswwds_18_tfotdestinosdesc_sel = AV52TFOTDestinosDesc_Sel;
         AV94Tiposotdestinoswwds_19_tfotdestinosestado_sels = AV56TFOTDestinosEstado_Sels;
         // dynParam receives the filter values, the count of selected estado values, and the sort
         // settings; it has to be called before execute opens the cursor.
         pr_default.dynParam(0, new Object[]{ new Object[]{A992OTDestinosEstado, AV94Tiposotdestinoswwds_19_tfotdestinosestado_sels, AV76Tiposotdestinoswwds_1_dynamicfiltersselector1, AV77Tiposotdestinoswwds_2_dynamicfiltersoperator1, AV78Tiposotdestinoswwds_3_otdestinosdesc1, AV79Tiposotdestinoswwds_4_otdestinosestado1, AV80Tiposotdestinoswwds_5_dynamicfiltersenabled2, AV81Tiposotdestinoswwds_6_dynamicfiltersselector2, AV82Tiposotdestinoswwds_7_dynamicfiltersoperator2, AV83Tiposotdestinoswwds_8_otdestinosdesc2, AV84Tiposotdestinoswwds_9_otdestinosestado2, AV85Tiposotdestinoswwds_10_dynamicfiltersenabled3, AV86Tiposotdestinoswwds_11_dynamicfiltersselector3, AV87Tiposotdestinoswwds_12_dynamicfiltersoperator3, AV88Tiposotdestinoswwds_13_otdestinosdesc3, AV89Tiposotdestinoswwds_14_otdestinosestado3, AV91Tiposotdestinoswwds_16_tftbcountry_sel, AV90Tiposotdestinoswwds_15_tftbcountry, AV93Tiposotdestinoswwds_18_tfotdestinosdesc_sel, AV92Tiposotdestinoswwds_17_tfotdestinosdesc, AV94Tiposotdestinoswwds_19_tfotdestinosestado_sels.Count, A990OTDestinosDesc, A1tbCountry, AV29OrderedBy, AV30OrderedDsc} ,
                                              new int[]{2, 10, 2, 2, 10, 2, 2, 10, 2, 2, 3, 10, 2, 10}
         });
         // Description filters become prefix patterns by trimming trailing spaces and appending
         // "%", so "Bod " becomes "Bod%".
         lV78Tiposotdestinoswwds_3_otdestinosdesc1 = StringUtil.Concat( StringUtil.RTrim( AV78Tiposotdestinoswwds_3_otdestinosdesc1), "%", "");
         lV83Tiposotdestinoswwds_8_otdestinosdesc2 = StringUtil.Concat( StringUtil.RTrim( AV83Tiposotdestinoswwds_8_otdestinosdesc2), "%", "");
         lV88Tiposotdestinoswwds_13_otdestinosdesc3 = StringUtil.Concat( StringUtil.RTrim( AV88Tiposotdestinoswwds_13_otdestinosdesc3), "%", "");
         // The country filter is right-padded with "%" to length 3, so "CL" becomes "CL%" and an
         // empty value becomes "%%%".
         lV90Tiposotdestinoswwds_15_tftbcountry = StringUtil.PadR( StringUtil.RTrim( AV90Tiposotdestinoswwds_15_tftbcountry), 3, "%");
         lV92Tiposotdestinoswwds_17_tfotdestinosdesc = StringUtil.Concat( StringUtil.RTrim( AV92Tiposotdestinoswwds_17_tfotdestinosdesc), "%", "");
         /* Using cursor P008G2 */
         pr_default.execute(0, new Object[] {lV78Tiposotdestinoswwds_3_otdestinosdesc1, lV78Tiposotdestinoswwds_3_otdestinosdesc1, AV79Tiposotdestinoswwds_4_otdestinosestado1, lV83Tiposotdestinoswwds_8_otdestinosdesc2, lV83Tiposotdestinoswwds_8_otdestinosdesc2, AV84Tiposotdestinoswwds_9_otdestinosestado2, lV88Tiposotdestinoswwds_13_otdestinosdesc3, lV88Tiposotdestinoswwds_13_otdestinosdesc3, AV89Tiposotdestinoswwds_14_otdestinosestado3, lV90Tiposotdestinoswwds_15_tftbcountry, AV91Tiposotdestinoswwds_16_tftbcountry_sel, lV92Tiposotdestinoswwds_17_tfotdestinosdesc, AV93Tiposotdestinoswwds_18_tfotdestinosdesc_sel});
         // The loop runs until the cursor reports status 101, and each pass handles the row that
         // is currently fetched.
         while ( pr_default.getStatus(0) != 101 )
         {
            // The data store fills one-element buffers for each fetch; index 0 always holds the
            // current row, and each n flag records whether the matching column is null.
            A1tbCountry = P008G2_A1tbCountry[0];
            A992OTDestinosEstado = P008G2_A992OTDestinosEstado[0];
            n992OTDestinosEstado = P008G2_n992OTDestinosEstado[0];
            A990OTDestinosDesc = P008G2_A990OTDestinosDesc[0];
            n990OTDestinosDesc = P008G2_n990OTDestinosDesc[0];
            A991OTDestinosCar = P008G2_A991OTDestinosCar[0];
            n991OTDestinosCar = P008G2_n991OTDestinosCar[0];
            A989OTDestinosID = P008G2_A989OTDestinosID[0];
            A1111OTDestinosFechaProceso = P008G2_A1111OTDestinosFechaProceso[0];
            n1111OTDestinosFechaProceso = P008G2_n1111OTDestinosFechaProceso[0];
            A1112OTDestinosUsuario = P008G2_A1112OTDestinosUsuario[0];
            n1112OTDestinosUsuario = P008G2_n1112OTDestinosUsuario[0];
            A1113OTDestinosFecha = P008G2_A1113OTDestinosFecha[0];
            n1113OTDestinosFecha = P008G2_n1113OTDestinosFecha[0];
            A1114OTDestinosHora = P008G2_A1114OTDestinosHora[0];
            n1114OTDestinosHora = P008G2_n1114OTDestinosHora[0];
            // The line buffer and the visible-column counter are reset for every row, so values
            // cannot carry over between lines.
            AV15TextFileLine = "";
            AV25VisibleColumnCount = 0;
            /* Execute user subroutine: 'BEFOREPRINTLINE' */
            S172 ();
            // If the hook sets returnInSub, the cursor is closed before leaving, so an early exit
            // does not leave it open.
            if ( returnInSub )
            {
               pr_default.close(0);
               return;
            }
            AV95RowColumnIndex = 1;
            // Columns are walked in the same sorted order used for the header, so each field lines
            // up under its title.
            while ( AV95RowColumnIndex <= AV16ColumnsSelector.gxTpr_Columns.Count )
            {
               AV18ColumnsSelector_Column = AV16ColumnsSelector.gxTpr_Columns.Item(AV95RowColumnIndex);
               if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
               {
                  // A separator is added before every visible column except the first, so a line
                  // never begins or ends with ";".
                  if ( AV25VisibleColumnCount > 0 )
                  {
                     AV15TextFileLine += ";";
                  }
                  // Text values have ";" replaced by "," and then go through
                  // wwp_export_securetext; the line takes whatever that call returns in
                  // securedText.
                  if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "tbCountry") == 0 )
                  {
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1tbCountry, ";", ","), out  securedText) ;
                     AV15TextFileLine += securedText;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosDesc") == 0 )
                  {
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A990OTDestinosDesc, ";", ","), out  securedText) ;
                     AV15TextFileLine += securedText;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosEstado") == 0 )
                  {
                     // Estado 0 is written as Activo and 1 as Bloqueado; any other value leaves
                     // the field empty while keeping its separator.
                     if ( A992OTDestinosEstado == 0 )
                     {
                        AV15TextFileLine += "Activo";
                     }
                     else if ( A992OTDestinosEstado == 1 )
                     {
                        AV15TextFileLine += "Bloqueado";
                     }
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosCar") == 0 )
                  {
                     // OTDestinosCar is written with width 1 and no decimals.
                     AV15TextFileLine += StringUtil.Str( A991OTDestinosCar, 1, 0);
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosID") == 0 )
                  {
                     // OTDestinosID is written with width 4 and no decimals.
                     AV15TextFileLine += StringUtil.Str( A989OTDestinosID, 4, 0);
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosFechaProceso") == 0 )
                  {
                     // Dates are formatted by the context's DToC using format 2 and "/" as the
                     // separator.
                     AV15TextFileLine += context.localUtil.DToC( A1111OTDestinosFechaProceso, 2, "/");
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosUsuario") == 0 )
                  {
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1112OTDestinosUsuario, ";", ","), out  securedText) ;
                     AV15TextFileLine += securedText;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosFecha") == 0 )
                  {
                     AV15TextFileLine += context.localUtil.DToC( A1113OTDestinosFecha, 2, "/");
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "OTDestinosHora") == 0 )
                  {
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1114OTDestinosHora, ";", ","), out  securedText) ;
                     AV15TextFileLine += securedText;
                  }
                  // Only visible columns increase the counter, and the separator rule above
                  // depends on it.
                  AV25VisibleColumnCount = AV25VisibleColumnCount+1;
               }
               AV95RowColumnIndex = AV95RowColumnIndex+1;
            }
            /* Execute user subroutine: 'AFTERPRINTLINE' */
            S182 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               return;
            }
            // The line is written before readNext, so the row held in the buffers at this point is
            // the one recorded.
            AV11TextFile.WriteLine(AV15TextFileLine);
            pr_default.readNext(0);
         }
         // Reached when the loop ends normally; the early returns above close the cursor
         // themselves.
         pr_default.close(0);
      }

      /// <summary>
      /// Closes the file and, if that succeeds, sends it as the response body.
      /// </summary>
      protected void S191( )
      {
         /* 'RETURNCSV' Routine */
         returnInSub = false;
         // The file has to be closed before the status check and before AddFile, so that what it
         // wrote is complete.
         AV11TextFile.Close();
         /* Execute user subroutine: 'CHECKSTATUS' */
         S121 ();
         if (returnInSub) return;
         if ( AV11TextFile.ErrCode == 0 )
         {
            // The CSV content type and the attachment header are added only for non-Ajax requests.
            if ( ! context.isAjaxRequest( ) )
            {
               AV28HttpResponse.AppendHeader("Content-Type", "text/csv");
            }
            if ( ! context.isAjaxRequest( ) )
            {
               // The download name is always TiposOTDestinosWWExportCSV.csv, whatever random name
               // the file has on the server.
               AV28HttpResponse.AppendHeader("Content-Disposition", "attachment;filename=TiposOTDestinosWWExportCSV.csv");
            }
            // The file is added by its absolute path, which is resolved from the physical path
            // given when the file object was created.
            AV28HttpResponse.AddFile(AV11TextFile.GetAbsoluteName());
         }
      }

      /// <summary>
      /// Checks the file's error code: zero leaves returnInSub false, and anything else ends the
      /// chain.
      /// </summary>
      protected void S121( )
      {
         /* 'CHECKSTATUS' Routine */
         returnInSub = false;
         if ( AV11TextFile.ErrCode != 0 )
         {
            // On error the filename is cleared, the file is closed, and ErrDescription becomes the
            // response body in place of a CSV.
            AV12Filename = "";
            AV13ErrorMessage = AV11TextFile.ErrDescription;
            AV11TextFile.Close();
            AV28HttpResponse.AddString(AV13ErrorMessage);
            // nUserReturn is set to 1 on the context whenever a file error is reported here.
            context.nUserReturn = 1;
            if ( context.WillRedirect( ) )
            {
               context.Redirect( context.wjLoc );
               context.wjLoc = "";
            }
            // Setting returnInSub is how every caller learns about the error and stops.
            returnInSub = true;
         }
      }

      /// <summary>
      /// Builds the default selector with the three visible columns tbCountry, OTDestinosDesc and
      /// OTDestinosEstado, then applies any stored user preference.
      /// </summary>
      protected void S151( )
      {
         /* 'GETDEFAULTCOLUMNSELECTOR' Routine */
         returnInSub = false;
         // A fresh selector replaces the current one, so columns from earlier steps are discarded.
         AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute( ref  AV16ColumnsSelector, "tbCountry", "", "Pais Código", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute( ref  AV16ColumnsSelector, "OTDestinosDesc", "", "Descripcion", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute( ref  AV16ColumnsSelector, "OTDestinosEstado", "", "Estado", true, "") ;
         // The stored preference is looked up under the same key that the session uses for the
         // selector.
         new GeneXus.Programs.wwpbaseobjects.loadcolumnsselectorstate(context ).execute( "TiposOTDestinosWWColumnsSelector", out  AV21UserCustomValue) ;
         // A blank preference keeps the three defaults unchanged.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21UserCustomValue)) )
         {
            AV17ColumnsSelectorAux.FromXml(AV21UserCustomValue, null, "", "");
            // The saved selector is parsed into a separate object, and
            // wwp_columnselector_updatecolumns then updates the default selector from it by
            // reference.
            new GeneXus.Programs.wwpbaseobjects.wwp_columnselector_updatecolumns(context ).execute( ref  AV17ColumnsSelectorAux, ref  AV16ColumnsSelector) ;
         }
      }

      /// <summary>
      /// Restores the grid state from the session, or from the stored state when the session has
      /// none, and copies its sort order and filter values into fields.
      /// </summary>
      protected void S201( )
      {
         /* 'LOADGRIDSTATE' Routine */
         returnInSub = false;
         // An empty session value is the only case that triggers the stored-state lookup.
         if ( StringUtil.StrCmp(AV20Session.Get("TiposOTDestinosWWGridState"), "") == 0 )
         {
            AV44GridState.FromXml(new GeneXus.Programs.wwpbaseobjects.loadgridstate(context).executeUdp( "TiposOTDestinosWWGridState"), null, "", "");
         }
         else
         {
            AV44GridState.FromXml(AV20Session.Get("TiposOTDestinosWWGridState"), null, "", "");
         }
         // The sort column and direction are passed on to the query through dynParam.
         AV29OrderedBy = AV44GridState.gxTpr_Orderedby;
         AV30OrderedDsc = AV44GridState.gxTpr_Ordereddsc;
         AV96FilterValueIndex = 1;
         // Filter values are matched by name; unknown names are ignored, and a repeated name keeps
         // its last value.
         while ( AV96FilterValueIndex <= AV44GridState.gxTpr_Filtervalues.Count )
         {
            AV45GridStateFilterValue = AV44GridState.gxTpr_Filtervalues.Item(AV96FilterValueIndex);
            if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFTBCOUNTRY") == 0 )
            {
               AV46TFtbCountry = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFTBCOUNTRY_SEL") == 0 )
            {
               AV47TFtbCountry_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFOTDESTINOSDESC") == 0 )
            {
               AV50TFOTDestinosDesc = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFOTDESTINOSDESC_SEL") == 0 )
            {
               AV52TFOTDestinosDesc_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFOTDESTINOSESTADO_SEL") == 0 )
            {
               // The estado selection arrives as JSON text and is parsed into a collection of
               // shorts whose Count is later passed to the query.
               AV55TFOTDestinosEstado_SelsJson = AV45GridStateFilterValue.gxTpr_Value;
               AV56TFOTDestinosEstado_Sels.FromJSonString(AV55TFOTDestinosEstado_SelsJson, null);
            }
            AV96FilterValueIndex = AV96FilterValueIndex+1;
         }
         /* Execute user subroutine: 'LOADGRIDSTATEFILTERVALUESANDSORTING' */
         S131 ();
         // Dynamic filters are loaded last; returnInSub is checked here but is reset by that step
         // and never set true inside it.
         if (returnInSub) return;
      }

      /// <summary>
      /// Per-row hook that only resets returnInSub, so the check after its call in PRINTDATA never
      /// stops the loop.
      /// </summary>
      protected void S172( )
      {
         /* 'BEFOREPRINTLINE' Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Post-row hook that also only resets returnInSub before each line is written.
      /// </summary>
      protected void S182( )
      {
         /* 'AFTERPRINTLINE' Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain), and ExitApp is
      /// called in every case.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      /// <summary>
      /// Holds no statements, so cleanup closes no cursor here; PRINTDATA closes its own cursor.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every field before a run and builds the data store provider that fills the row
      /// buffers.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV9WWPContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
         AV12Filename = "";
         // The file object is rooted at the application's physical path, so the relative name set
         // in PREPARECSV resolves there.
         AV11TextFile = new GxFile(context.GetPhysicalPath());
         AV44GridState = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState(context);
         AV42GridStateDynamicFilter = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter(context);
         AV31DynamicFiltersSelector1 = "";
         AV66OTDestinosDesc1 = "";
         AV35DynamicFiltersSelector2 = "";
         AV68OTDestinosDesc2 = "";
         AV39DynamicFiltersSelector3 = "";
         AV70OTDestinosDesc3 = "";
         AV15TextFileLine = "";
         AV20Session = context.GetSession();
         AV19ColumnsSelectorXML = "";
         AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV76Tiposotdestinoswwds_1_dynamicfiltersselector1 = "";
         AV78Tiposotdestinoswwds_3_otdestinosdesc1 = "";
         AV81Tiposotdestinoswwds_6_dynamicfiltersselector2 = "";
         AV83Tiposotdestinoswwds_8_otdestinosdesc2 = "";
         AV86Tiposotdestinoswwds_11_dynamicfiltersselector3 = "";
         AV88Tiposotdestinoswwds_13_otdestinosdesc3 = "";
         AV90Tiposotdestinoswwds_15_tftbcountry = "";
         // The country filter and its selection default to "CL" and keep that value unless the
         // grid state supplies TFTBCOUNTRY or TFTBCOUNTRY_SEL.
         AV46TFtbCountry = "CL";
         AV91Tiposotdestinoswwds_16_tftbcountry_sel = "";
         AV47TFtbCountry_Sel = "CL";
         AV92Tiposotdestinoswwds_17_tfotdestinosdesc = "";
         AV50TFOTDestinosDesc = "";
         AV93Tiposotdestinoswwds_18_tfotdestinosdesc_sel = "";
         AV52TFOTDestinosDesc_Sel = "";
         // Both estado collections start empty, so with no saved selection the count passed to the
         // query is zero.
         AV94Tiposotdestinoswwds_19_tfotdestinosestado_sels = new GxSimpleCollection<short>();
         AV56TFOTDestinosEstado_Sels = new GxSimpleCollection<short>();
         lV78Tiposotdestinoswwds_3_otdestinosdesc1 = "";
         lV83Tiposotdestinoswwds_8_otdestinosdesc2 = "";
         lV88Tiposotdestinoswwds_13_otdestinosdesc3 = "";
         lV90Tiposotdestinoswwds_15_tftbcountry = "";
         lV92Tiposotdestinoswwds_17_tfotdestinosdesc = "";
         A990OTDestinosDesc = "";
         A1tbCountry = "";
         // One-element buffers: the provider writes each fetched row into index 0, where PRINTDATA
         // reads it.
         P008G2_A1tbCountry = new string[] {""} ;
         P008G2_A992OTDestinosEstado = new short[1] ;
         P008G2_n992OTDestinosEstado = new bool[] {false} ;
         P008G2_A990OTDestinosDesc = new string[] {""} ;
         P008G2_n990OTDestinosDesc = new bool[] {false} ;
         P008G2_A991OTDestinosCar = new short[1] ;
         P008G2_n991OTDestinosCar = new bool[] {false} ;
         P008G2_A989OTDestinosID = new short[1] ;
         P008G2_A1111OTDestinosFechaProceso = new DateTime[] {DateTime.MinValue} ;
         P008G2_n1111OTDestinosFechaProceso = new bool[] {false} ;
         P008G2_A1112OTDestinosUsuario = new string[] {""} ;
         P008G2_n1112OTDestinosUsuario = new bool[] {false} ;
         P008G2_A1113OTDestinosFecha = new DateTime[] {DateTime.MinValue} ;
         P008G2_n1113OTDestinosFecha = new bool[] {false} ;
         P008G2_A1114OTDestinosHora = new string[] {""} ;
         P008G2_n1114OTDestinosHora = new bool[] {false} ;
         A1111OTDestinosFechaProceso = DateTime.MinValue;
         A1112OTDestinosUsuario = "";
         A1113OTDestinosFecha = DateTime.MinValue;
         A1114OTDestinosHora = "";
         AV28HttpResponse = new GeneXus.Http.Server.GxHttpResponse( context);
         AV13ErrorMessage = "";
         AV21UserCustomValue = "";
         securedText = "";
         AV17ColumnsSelectorAux = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         AV45GridStateFilterValue = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue(context);
         AV55TFOTDestinosEstado_SelsJson = "";
         // The provider is given the buffer arrays in this order, matching the order in which
         // PRINTDATA copies them into the A fields.
         pr_default = new DataStoreProvider(context, new tiposotdestinoswwexportcsv__default(),
            new Object[][] {
                new Object[] {
               P008G2_A1tbCountry, P008G2_A992OTDestinosEstado, P008G2_n992OTDestinosEstado, P008G2_A990OTDestinosDesc, P008G2_n990OTDestinosDesc, P008G2_A991OTDestinosCar, P008G2_n991OTDestinosCar, P008G2_A989OTDestinosID, P008G2_A1111OTDestinosFechaProceso, P008G2_n1111OTDestinosFechaProceso,
               P008G2_A1112OTDestinosUsuario, P008G2_n1112OTDestinosUsuario, P008G2_A1113OTDestinosFecha, P008G2_n1113OTDestinosFecha, P008G2_A1114OTDestinosHora, P008G2_n1114OTDestinosHora
               }
            }
         );
         // The context error code is cleared so that a run starts without an earlier error.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Stays zero in this class, so the first parameter is read on every web request.
      /// </summary>
      private short nGotPars ;
      private short GxWebError ;
      private short AV32DynamicFiltersOperator1 ;
      private short AV67OTDestinosEstado1 ;
      private short AV36DynamicFiltersOperator2 ;
      private short AV69OTDestinosEstado2 ;
      private short AV40DynamicFiltersOperator3 ;
      private short AV71OTDestinosEstado3 ;
      private short AV77Tiposotdestinoswwds_2_dynamicfiltersoperator1 ;
      private short AV79Tiposotdestinoswwds_4_otdestinosestado1 ;
      private short AV82Tiposotdestinoswwds_7_dynamicfiltersoperator2 ;
      private short AV84Tiposotdestinoswwds_9_otdestinosestado2 ;
      private short AV87Tiposotdestinoswwds_12_dynamicfiltersoperator3 ;
      private short AV89Tiposotdestinoswwds_14_otdestinosestado3 ;
      private short A992OTDestinosEstado ;
      private short AV29OrderedBy ;
      private short A991OTDestinosCar ;
      private short A989OTDestinosID ;
      private int AV14Random ;
      private int AV74ColumnIndex ;
      private int AV95RowColumnIndex ;
      private int AV96FilterValueIndex ;
      /// <summary>
      /// Counts visible columns already added to the current line; it only controls where
      /// separators go.
      /// </summary>
      private long AV25VisibleColumnCount ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV90Tiposotdestinoswwds_15_tftbcountry ;
      private string AV46TFtbCountry ;
      private string AV91Tiposotdestinoswwds_16_tftbcountry_sel ;
      private string AV47TFtbCountry_Sel ;
      private string lV90Tiposotdestinoswwds_15_tftbcountry ;
      private string A1tbCountry ;
      private string A1112OTDestinosUsuario ;
      private string A1114OTDestinosHora ;
      private string securedText ;
      private DateTime A1111OTDestinosFechaProceso ;
      private DateTime A1113OTDestinosFecha ;

      private bool toggleJsOutput ;
      private bool AV8IsAuthorized ;
      /// <summary>
      /// Shared stop flag: each step clears it on entry, CHECKSTATUS sets it, and callers return
      /// when they find it true.
      /// </summary>
      private bool returnInSub ;
      private bool AV34DynamicFiltersEnabled2 ;
      private bool AV38DynamicFiltersEnabled3 ;
      private bool AV80Tiposotdestinoswwds_5_dynamicfiltersenabled2 ;
      private bool AV85Tiposotdestinoswwds_10_dynamicfiltersenabled3 ;
      private bool AV30OrderedDsc ;
      /// <summary>
      /// Null flags from the cursor; they are stored for each row but not consulted when fields are
      /// formatted.
      /// </summary>
      private bool n992OTDestinosEstado ;
      private bool n990OTDestinosDesc ;
      private bool n991OTDestinosCar ;
      private bool n1111OTDestinosFechaProceso ;
      private bool n1112OTDestinosUsuario ;
      private bool n1113OTDestinosFecha ;
      private bool n1114OTDestinosHora ;
      private string AV15TextFileLine ;
      private string AV19ColumnsSelectorXML ;
      private string AV21UserCustomValue ;
      private string AV55TFOTDestinosEstado_SelsJson ;
      private string AV12Filename ;
      private string AV31DynamicFiltersSelector1 ;
      private string AV66OTDestinosDesc1 ;
      private string AV35DynamicFiltersSelector2 ;
      private string AV68OTDestinosDesc2 ;
      private string AV39DynamicFiltersSelector3 ;
      private string AV70OTDestinosDesc3 ;
      private string AV76Tiposotdestinoswwds_1_dynamicfiltersselector1 ;
      private string AV78Tiposotdestinoswwds_3_otdestinosdesc1 ;
      private string AV81Tiposotdestinoswwds_6_dynamicfiltersselector2 ;
      private string AV83Tiposotdestinoswwds_8_otdestinosdesc2 ;
      private string AV86Tiposotdestinoswwds_11_dynamicfiltersselector3 ;
      private string AV88Tiposotdestinoswwds_13_otdestinosdesc3 ;
      private string AV92Tiposotdestinoswwds_17_tfotdestinosdesc ;
      private string AV50TFOTDestinosDesc ;
      private string AV93Tiposotdestinoswwds_18_tfotdestinosdesc_sel ;
      private string AV52TFOTDestinosDesc_Sel ;
      private string lV78Tiposotdestinoswwds_3_otdestinosdesc1 ;
      private string lV83Tiposotdestinoswwds_8_otdestinosdesc2 ;
      private string lV88Tiposotdestinoswwds_13_otdestinosdesc3 ;
      private string lV92Tiposotdestinoswwds_17_tfotdestinosdesc ;
      private string A990OTDestinosDesc ;
      private string AV13ErrorMessage ;
      /// <summary>
      /// Holds the estado values selected in the grid; it is copied from the restored selection
      /// before the query runs.
      /// </summary>
      private GxSimpleCollection<short> AV94Tiposotdestinoswwds_19_tfotdestinosestado_sels ;
      private GxSimpleCollection<short> AV56TFOTDestinosEstado_Sels ;
      private IGxSession AV20Session ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Row buffers registered with the provider in initialize; their contents change on every
      /// fetch.
      /// </summary>
      private string[] P008G2_A1tbCountry ;
      private short[] P008G2_A992OTDestinosEstado ;
      private bool[] P008G2_n992OTDestinosEstado ;
      private string[] P008G2_A990OTDestinosDesc ;
      private bool[] P008G2_n990OTDestinosDesc ;
      private short[] P008G2_A991OTDestinosCar ;
      private bool[] P008G2_n991OTDestinosCar ;
      private short[] P008G2_A989OTDestinosID ;
      private DateTime[] P008G2_A1111OTDestinosFechaProceso ;
      private bool[] P008G2_n1111OTDestinosFechaProceso ;
      private string[] P008G2_A1112OTDestinosUsuario ;
      private bool[] P008G2_n1112OTDestinosUsuario ;
      private DateTime[] P008G2_A1113OTDestinosFecha ;
      private bool[] P008G2_n1113OTDestinosFecha ;
      private string[] P008G2_A1114OTDestinosHora ;
      private bool[] P008G2_n1114OTDestinosHora ;
      /// <summary>
      /// Carries the CSV headers, the attached file, or the error text from CHECKSTATUS.
      /// </summary>
      private GeneXus.Http.Server.GxHttpResponse AV28HttpResponse ;
      private GxFile AV11TextFile ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV9WWPContext ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV16ColumnsSelector ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV17ColumnsSelectorAux ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column AV18ColumnsSelector_Column ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState AV44GridState ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue AV45GridStateFilterValue ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter AV42GridStateDynamicFilter ;
      /// <summary>
      /// Named data stores are looked up in both constructors, while the query in this class runs
      /// through pr_default.
      /// </summary>
      private IGxDataStore dsEvvorioReport ;
      private IGxDataStore dsAzure ;
      private IGxDataStore dsActa ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
   }

}
