/*
 * Uses the same record format as the ObscuredInt parser ("id:value;id:value;") but stores plain
 * long values, so properties beyond the int range parse. Items_string parses on assignment and
 * formats the current list on read, with ':' after each property and ';' after each record.
 */
using System.Collections.Generic;
using UnityEngine;

public class PF_ListWithProps_Long
{
    private bool initialized;
    private List<List<long>> Items_list = new List<List<long>>();
    private string items_string;

    public string Items_string
    {
        get
        {
            string itemList_string = string.Empty;           
            foreach (List<long> item in Items_list)
            {
                foreach (long prop in item)
                {
                    itemList_string += prop + ":";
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

                    Items_list.Add(new List<long>());

                    foreach (string prop in props)
                    {
                        if (prop != string.Empty)
                        {
                            // long.Parse throws on non-numeric text. Empty pieces between colons
                            // are skipped, e.g. "7::9" gives [7, 9].
                            Items_list[index_Item].Add(long.Parse(prop));                           
                        }
                        index_Prop++;
                    }
                    index_Item++;
                }
            }
        }

        initialized = true;
    }

    public List<List<long>> GetItems_List()
    {
        // Unlike the other list parsers, this never returns null. Before any assignment it returns
        // the empty list, so callers can iterate without a null check.
        if (initialized)
        {
            return Items_list;
        }
        else
        {
	        // RETURN EMPTY LIST, THIS IS RETURN FOR TIME COUNDOWNS
	        return Items_list;
        }
    }

    /// <summary>
    /// index has no default here. The match is returned as the stored list, or null when no record
    /// has propValue at that index.
    /// </summary>
    public List<long> GetPropsForItem(long propValue, int index)
    {
        foreach (List<long> item in Items_list)
        {
            if (item[index] == propValue)
            {
                return item;
            }
        }

        return null;
    }
}
