/*
 * Turns a string of integer records into a list of ObscuredInt lists and back. Records are split
 * on ';' and their properties on ':'. Assigning Items_string rebuilds the list, GetItems_List
 * exposes the stored list, and GetPropsForItem finds a record by the value of one property.
 * Reading Items_string formats the current list, not the last text assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public class PF_ListWithProps
{
    private bool initialized;
    private List<List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>> Items_list = new List<List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>>();
    private string items_string;

    public string Items_string
    {
        get
        {
            string itemList_string = string.Empty;
            foreach (List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> item in Items_list)
            {
                foreach (CodeStage.AntiCheat.ObscuredTypes.ObscuredInt prop in item)
                {
                    // Every property is followed by ':' and every record by ';'.
                    // [[3945,1],[5456,55]] becomes "3945:1:;5456:55:;", which parses back to the
                    // same lists because empty pieces are skipped.
                    itemList_string += ((int)prop).ToString() + ":";
                }
                itemList_string += ";";
            }
            return itemList_string;
        }

        set
        {
            items_string = value;
            FillItemListFromItemString();
        }
    }

    void FillItemListFromItemString()
    {
        Items_list.Clear();
        int index_Item = 0;
        int index_Prop = 0;
        // string items come as following: 3945:1;5456:55; etc first Items are separated by ';' and properties are no with':'

        
        if (items_string != null)
        {
            string[] items = items_string.Split(';');

            foreach (string item in items) //2341:1
            {
                if (item != string.Empty)
                {
                    string[] props = item.Split(':'); // 2145, 1

                    Items_list.Add(new List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>());

                    foreach (string prop in props)
                    {
                        if (prop != string.Empty)
                        {
                            // int.Parse throws a FormatException on any non-numeric piece.
                            // index_Item always points at the record just added, because only
                            // non-empty records advance it.
                            Items_list[index_Item].Add((CodeStage.AntiCheat.ObscuredTypes.ObscuredInt)int.Parse(prop));
                        }
                        index_Prop++;
                    }
                    index_Item++;
                }
            }
        }

        initialized = true;
    }

    public List<List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt>> GetItems_List()
    {
        if (initialized)
        {
            return Items_list;
        }
        else
        {
            Debug.LogWarning("PF_ListParser: ItemList not initialized! Please first provide string from Playfab service then you can request List!");
            return null;
        }
    }

    public List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> GetPropsForItem(int propValue, int index = 0)
    {
        foreach (List<CodeStage.AntiCheat.ObscuredTypes.ObscuredInt> item in Items_list)
        {
            // Returns the first record whose property at index equals propValue, or null if none
            // does. The returned list is the stored one, so changing it changes this object's
            // data.
            if ((int)item[index] == propValue)
            {
                return item;
            }
        }

        return null;
    }
}
