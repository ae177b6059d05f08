/*
 * Holds a SAL string, its numeric SubID and three string lists (Date, Titer, Text), starting empty
 * with SubID set to -1. SetSal is the only path that fills SubID: it stores the SAL and then asks
 * CMDSqlAdd.GetIDTiter for the matching ID. Assigning SAL directly leaves SubID unchanged.
 */
using System.Collections.Generic;

namespace ARM
{
   class Adder
    {
       public  Adder() 
       {
           // -1 marks that no ID has been looked up yet, since SetSal has not run.
           SubID = -1;
           SAL = string.Empty;
           Date = new List<string>();
           Titer = new List<string>();
           Text = new List<string>();
       }
       ~Adder() 
       {
           SubID = -1;
           SAL = string.Empty;
           // The lists may be the caller's own, still in use elsewhere, so they are let go, not
           // emptied.
           Date = null;
           Titer = null;
           Text = null;
       }

       private List<string> date;
       public  List<string> Date 
       {
           get { return date; }
           set { date = value; }
       }

       private List<string> titer;
       public  List<string> Titer
       {
           get { return titer; }
           set { titer= value; }
       }

       private List<string> text;
       public  List<string> Text
       {
           get { return text; }
           set { text= value; }
       }

       private string sal;
       public  string SAL
       {
           get { return sal; }
           set { sal= value; }
       }

       private int subId;
       public  int SubID
       {
           get { return subId; }
           set { subId= value; }
       }

       public  void SetSal(string _sal)
       {
           SAL = _sal;

           // SAL is assigned before this lookup, so GetIDTiter receives the new value.
           CMDSqlAdd _getid = new CMDSqlAdd();
           SubID = _getid.GetIDTiter(SAL);
       }


    }
}
