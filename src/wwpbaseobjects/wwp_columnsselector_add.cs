/*
 * Adds one column, with the given name, display name and visibility, to the end of the layout
 * passed by ref. The same selector is handed back with one more column.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using System;
   using GeneXus.Application;
   using GeneXus.Procedure;
   public class wwp_columnsselector_add : GXProcedure
   {
      public wwp_columnsselector_add( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref SdtWWPColumnsSelector aP0_ColumnsSelector ,
                           string aP1_ColumnName ,
                           string aP2_Category ,
                           string aP3_DisplayName ,
                           bool aP4_IsVisible ,
                           string aP5_Group )
      {
         this.AV8ColumnsSelector = aP0_ColumnsSelector;
         this.AV9ColumnName = aP1_ColumnName;
         this.AV10DisplayName = aP3_DisplayName;
         this.AV11IsVisible = aP4_IsVisible;
         initialize();
         executePrivate();
         aP0_ColumnsSelector=this.AV8ColumnsSelector;
      }

      void executePrivate( )
      {
         // The column is appended, and its Order is the count of columns plus one.
         AV12Column = new SdtWWPColumnsSelector_Column(context);
         AV12Column.gxTpr_Columnname = AV9ColumnName;
         AV12Column.gxTpr_Displayname = AV10DisplayName;
         AV12Column.gxTpr_Isvisible = AV11IsVisible;
         // Count is read before Add, so a layout that already has 3 columns gives the new one
         // Order 4.
         AV12Column.gxTpr_Order = (short)(AV8ColumnsSelector.gxTpr_Columns.Count+1);
         AV8ColumnsSelector.gxTpr_Columns.Add(AV12Column, 0);
         cleanup();
      }

      private string AV9ColumnName ;
      private string AV10DisplayName ;
      private bool AV11IsVisible ;
      private SdtWWPColumnsSelector AV8ColumnsSelector ;
      private SdtWWPColumnsSelector_Column AV12Column ;
   }
}
