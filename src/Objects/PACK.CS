using System;
using System.Collections.Generic;
using SolveIT2.Database;
using SolveIT2.SolveControls;

namespace BelreTro.Objects
{
   [DBTable("Pack")]
   public class Pack : DBRow, ISolveListItem, SolveIT2.SolveControls.Solve_iGrid.ISolve_iGridRow
   {
      [DBField("Name", OrderBy = true)]
      public string Name;

      [DBField("Description")]
      public string Description;

      private List<Group> groups;
      private List<PackItem> itemsInPack;

      public override string ToString()
      {
         return Name;
      }

      // calculate the sum-total of the Items within the pack
      public double Price
      {
         get
         {
            double tempPrice = 0.0;

            foreach (PackItem i in PackItems)
               tempPrice += i.Price;

            return tempPrice;
         }
      }

      // calculate the sum of the Item's normalFullPrice within this Pack
      public double NormalFullPrice
      {
         get
         {
            double fullPrice = 0.0;

            foreach (PackItem i in PackItems)
               fullPrice += i.NormalFullPrice;

            return fullPrice;
         }
      }

      public string FullDescription()
      {
         string itemList = Name + " - ";

         foreach (PackItem i in PackItems)
            itemList += i.ToString() + ", ";

         if (itemList.EndsWith(", ")) // so it looks better for display
            itemList = itemList.Substring(0, itemList.Length - 2);
         if (itemList.EndsWith(" - ")) // so it looks better for display
            itemList = itemList.Substring(0, itemList.Length - 3);

         return itemList;
      }

      public PackItem[] PackItems
      {
         get
         {
            itemsInPack = new List<PackItem>();

            if (this.Exists)
               itemsInPack.AddRange(Program.LoadItemPacks(this));

            return itemsInPack.ToArray();
         }
      }

      public List<Group> Groups
      {
         get
         {
            if (groups == null)
               groups = new List<Group>(Program.LoadGroups(this));

            return groups;
         }
      }

      #region ISolveListItem Members

      public string Text
      {
         get { return FullDescription(); }
      }

      public string SubText
      {
         get { return Description; }
      }

      #endregion

      #region ISolve_iGridRow Members

      public object GetValue(string key)
      {
         switch (key)
         {
            case "Item": return Name;
            case "Name": return Name;
            case "FullDescription": return FullDescription();
            case "Description": return Description;
            case "Price": return Price;
            case "Type": return "Pack";
         }
         return "";
      }

      #endregion
   }
}
