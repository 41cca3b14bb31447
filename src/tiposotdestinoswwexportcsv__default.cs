/*
 * Builds the SQL that reads TiposOTDestinos rows and copies each fetched row into the caller's
 * buffers. getStatement turns the dynParam values into a WHERE clause from up to three dynamic
 * filters, column filters on tbCountry and OTDestinosDesc, and a list of states, then adds an
 * ORDER BY. getResults fills the buffers in the order of the SELECT list.
 */
namespace GeneXus.Programs {
   using System;
   using System.Collections.Generic;
   using System.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Utils;
   /// <summary>
   /// The cursor of tiposotdestinoswwexportcsv. P008G2 reads TiposOTDestinos with the conditions
   /// that the dynParam values ask for, bound from execute's 13 parameters.
   /// </summary>
   public class tiposotdestinoswwexportcsv__default : DataStoreHelperBase
   {
      public override string getStatement( int cursor ,
                                           Object[] dynConstraints ,
                                           Object[] parms ,
                                           List<Object> bound )
      {
         List<string> sWhere = new List<string>();
         // Dynamic filter i (0 to 2) has its selector, operator and description at 2+5*i and
         // after it, its enabled flag just before it, and its parameters at 3*i.
         for ( int i = 0 ; i < 3 ; i++ )
         {
            int d = 2 + 5 * i;
            // Filter 0 is always read; filters 1 and 2 are skipped unless dynConstraints[6] or
            // dynConstraints[11] is true.
            if ( ( i > 0 ) && ! (bool)dynConstraints[d-1] )
            {
               continue;
            }
            if ( ( StringUtil.StrCmp((string)dynConstraints[d], "OTDESTINOSDESC") == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[d+2])) )
            {
               // Operator 0 uses the bound value as the whole pattern, and operator 1 puts %
               // before it; any other operator adds no condition.
               if ( (short)dynConstraints[d+1] == 0 )
               {
                  sWhere.Add("(OTDestinosDesc like " + Bind(bound, parms[3*i]) + ")");
               }
               else if ( (short)dynConstraints[d+1] == 1 )
               {
                  sWhere.Add("(OTDestinosDesc like '%' || " + Bind(bound, parms[3*i+1]) + ")");
               }
            }
            else if ( StringUtil.StrCmp((string)dynConstraints[d], "OTDESTINOSESTADO") == 0 )
            {
               // A state filter ignores the operator and the text, and always compares for
               // equality.
               sWhere.Add("(OTDestinosEstado = " + Bind(bound, parms[3*i+2]) + ")");
            }
         }
         // A selected value wins over the free text typed for the same column.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[16])) )
         {
            sWhere.Add("(tbCountry = " + Bind(bound, parms[10]) + ")");
         }
         else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[17])) )
         {
            sWhere.Add("(tbCountry like " + Bind(bound, parms[9]) + ")");
         }
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[18])) )
         {
            sWhere.Add("(OTDestinosDesc = " + Bind(bound, parms[12]) + ")");
         }
         else if ( ! String.IsNullOrEmpty(StringUtil.RTrim( (string)dynConstraints[19])) )
         {
            sWhere.Add("(OTDestinosDesc like " + Bind(bound, parms[11]) + ")");
         }
         // dynConstraints[20] counts the selected states; the states themselves come from the
         // collection at dynConstraints[1] and are bound as one array parameter.
         if ( (int)dynConstraints[20] > 0 )
         {
            sWhere.Add("(OTDestinosEstado = ANY (" + Bind(bound, ((GxSimpleCollection<short>)dynConstraints[1]).ToArray()) + "))");
         }
         string sOrderString = "";
         // Codes 1 to 3 pick the leading sort column; any other code leaves only the fixed
         // tiebreak.
         switch ( (short)dynConstraints[23] )
         {
            case 1 :
               sOrderString = "tbCountry";
               break;
            case 2 :
               sOrderString = "OTDestinosDesc";
               break;
            case 3 :
               sOrderString = "OTDestinosEstado";
               break;
         }
         if ( sOrderString.Length > 0 )
         {
            // The trailing comma joins the chosen column to the fixed tail, so code 2 descending
            // gives ORDER BY OTDestinosDesc DESC, tbCountry, OTDestinosID.
            sOrderString += ( (bool)dynConstraints[24] ? " DESC" : "" ) + ", ";
         }
         return "SELECT tbCountry, OTDestinosEstado, OTDestinosDesc, OTDestinosCar, OTDestinosID, OTDestinosFechaProceso, OTDestinosUsuario, OTDestinosFecha, OTDestinosHora FROM TiposOTDestinos"
            + ( sWhere.Count > 0 ? " WHERE " + String.Join(" and ", sWhere) : "" )
            + " ORDER BY " + sOrderString + "tbCountry, OTDestinosID";
      }

      /// <summary>
      /// Each nullable column is followed by a flag that tells a null apart from the empty value
      /// that Get returns for it; tbCountry and OTDestinosID get no flag.
      /// </summary>
      public override void getResults( int cursor ,
                                       IDataRecord rs ,
                                       Object[] buf )
      {
         ((string[]) buf[0])[0] = Get(rs, 0, "");
         ((short[]) buf[1])[0] = Get(rs, 1, (short)0);
         ((bool[]) buf[2])[0] = rs.IsDBNull(1);
         ((string[]) buf[3])[0] = Get(rs, 2, "");
         ((bool[]) buf[4])[0] = rs.IsDBNull(2);
         ((short[]) buf[5])[0] = Get(rs, 3, (short)0);
         ((bool[]) buf[6])[0] = rs.IsDBNull(3);
         ((short[]) buf[7])[0] = Get(rs, 4, (short)0);
         ((DateTime[]) buf[8])[0] = Get(rs, 5, DateTime.MinValue);
         ((bool[]) buf[9])[0] = rs.IsDBNull(5);
         ((string[]) buf[10])[0] = Get(rs, 6, "");
         ((bool[]) buf[11])[0] = rs.IsDBNull(6);
         ((DateTime[]) buf[12])[0] = Get(rs, 7, DateTime.MinValue);
         ((bool[]) buf[13])[0] = rs.IsDBNull(7);
         ((string[]) buf[14])[0] = Get(rs, 8, "");
         ((bool[]) buf[15])[0] = rs.IsDBNull(8);
      }
   }
}
