/*
 * Applies a saved column layout to the current one; both are passed by ref. For each current
 * column, every saved column is compared by exact Columnname, and on a match Isvisible and Order
 * are copied. Display names are never copied, and saved columns with no current counterpart are
 * ignored.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class wwp_columnselector_updatecolumns : GXProcedure
   {
      public wwp_columnselector_updatecolumns( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtWWPColumnsSelector aP0_SavedColumnsSelector ,
                           ref SdtWWPColumnsSelector aP1_ColumnsSelector )
      {
         this.AV8SavedColumnsSelector = aP0_SavedColumnsSelector;
         this.AV9ColumnsSelector = aP1_ColumnsSelector;
         initialize();
         executePrivate();
         aP0_SavedColumnsSelector=this.AV8SavedColumnsSelector;
         aP1_ColumnsSelector=this.AV9ColumnsSelector;
      }

      void executePrivate( )
      {
         // Each default column found by name in the saved layout takes its visibility and order
         // from there. The others keep theirs.
         AV10ColumnIndex = 1;
         // Both loops run their index from 1 to Count inclusive.
         while ( AV10ColumnIndex <= AV9ColumnsSelector.gxTpr_Columns.Count )
         {
            AV12Column = AV9ColumnsSelector.gxTpr_Columns.Item(AV10ColumnIndex);
            AV11SavedColumnIndex = 1;
            while ( AV11SavedColumnIndex <= AV8SavedColumnsSelector.gxTpr_Columns.Count )
            {
               AV13SavedColumn = AV8SavedColumnsSelector.gxTpr_Columns.Item(AV11SavedColumnIndex);
               // The inner loop doesn't stop at a match, so when a name appears twice in the saved
               // layout the last one wins. For example, saved A visible with Order 2, then A
               // hidden with Order 5, leaves A hidden at 5.
               if ( StringUtil.StrCmp(AV13SavedColumn.gxTpr_Columnname, AV12Column.gxTpr_Columnname) == 0 )
               {
                  AV12Column.gxTpr_Isvisible = AV13SavedColumn.gxTpr_Isvisible;
                  AV12Column.gxTpr_Order = AV13SavedColumn.gxTpr_Order;
               }
               AV11SavedColumnIndex = AV11SavedColumnIndex+1;
            }
            AV10ColumnIndex = AV10ColumnIndex+1;
         }
         cleanup();
      }

      private int AV10ColumnIndex ;
      private int AV11SavedColumnIndex ;
      private SdtWWPColumnsSelector AV8SavedColumnsSelector ;
      private SdtWWPColumnsSelector AV9ColumnsSelector ;
      private SdtWWPColumnsSelector_Column AV12Column ;
      private SdtWWPColumnsSelector_Column AV13SavedColumn ;
   }
}
