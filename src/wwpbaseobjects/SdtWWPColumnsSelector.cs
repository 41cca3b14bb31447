/*
 * Holds a grid's column layout as a list of columns, each with its internal name, shown title,
 * visibility and position. The add procedure appends to it, and the update procedure matches its
 * columns by Columnname.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using GeneXus.Application;
   using GeneXus.Utils;
   /// <summary>A grid's column layout: which columns show, and in what order.</summary>
   public class SdtWWPColumnsSelector : GxSdtBase
   {
      public SdtWWPColumnsSelector( IGxContext context ) : base(context)
      {
      }

      public GxSdtList<SdtWWPColumnsSelector_Column> gxTpr_Columns { get; } = new GxSdtList<SdtWWPColumnsSelector_Column>();
   }

   public class SdtWWPColumnsSelector_Column : GxSdtBase
   {
      public SdtWWPColumnsSelector_Column( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Columnname { get; set; } = "";
      public string gxTpr_Displayname { get; set; } = "";
      public bool gxTpr_Isvisible { get; set; }
      /// <summary>
      /// Order is the column's position; a newly added column gets the number of columns before it
      /// plus one.
      /// </summary>
      public short gxTpr_Order { get; set; }
   }
}
