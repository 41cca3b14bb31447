/*
 * Holds what a grid keeps between uses: an ordering code and its direction, named filter values,
 * and dynamic filters that each pair a selected column with an operator code and a value.
 */
namespace GeneXus.Programs.wwpbaseobjects {
   using GeneXus.Application;
   using GeneXus.Utils;
   /// <summary>A grid's state: its order, its column filters and its dynamic filters.</summary>
   public class SdtWWPGridState : GxSdtBase
   {
      public SdtWWPGridState( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// Orderedby is a numeric code for the ordering, and Ordereddsc tells whether that ordering
      /// is descending.
      /// </summary>
      public short gxTpr_Orderedby { get; set; }
      public bool gxTpr_Ordereddsc { get; set; }
      public GxSdtList<SdtWWPGridState_FilterValue> gxTpr_Filtervalues { get; } = new GxSdtList<SdtWWPGridState_FilterValue>();
      public GxSdtList<SdtWWPGridState_DynamicFilter> gxTpr_Dynamicfilters { get; } = new GxSdtList<SdtWWPGridState_DynamicFilter>();
   }

   public class SdtWWPGridState_FilterValue : GxSdtBase
   {
      public SdtWWPGridState_FilterValue( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// Name tells which filter the Value belongs to.
      /// </summary>
      public string gxTpr_Name { get; set; } = "";
      public string gxTpr_Value { get; set; } = "";
   }

   public class SdtWWPGridState_DynamicFilter : GxSdtBase
   {
      public SdtWWPGridState_DynamicFilter( IGxContext context ) : base(context)
      {
      }

      public string gxTpr_Selected { get; set; } = "";
      /// <summary>
      /// Operator is a numeric code that the program reading the filter interprets.
      /// </summary>
      public short gxTpr_Operator { get; set; }
      public string gxTpr_Value { get; set; } = "";
   }
}
