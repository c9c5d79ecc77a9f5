/*
 * Holds a list of strings parsed from a semicolon-separated string and written back to one.
 * Assigning Items_string fills the list. Reading it rebuilds the text from the list, so edits made
 * through GetItems_List appear in the next read.
 */
using System.Collections.Generic;
using UnityEngine;

public class PF_List
{
    private bool initialized;
	private List<string> Items_list = new List<string>();
    private string items_string;

    public string Items_string
    {
        get
        {
            string itemList_string = string.Empty;
            foreach (string item in Items_list)
            {
                // Every item gets a trailing ';', so ["a","b"] becomes "a;b;". An empty list gives
                // an empty string.
                itemList_string += item + ";";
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
        string[] items = items_string.Split(';');

        foreach (string item in items)
        {
            // Empty segments, such as the one after a trailing ';' or between ";;", are dropped.
            if (item != string.Empty)
            {
                Items_list.Add(item);
            }
        }

        initialized = true;
    }

    public List<string> GetItems_List()
    {
        if (initialized)
        {
            return Items_list;
        }
        else
        {
            // Before any Items_string assignment this returns null, so callers must assign first.
            Debug.LogWarning("PF_ListParser: ItemList not initialized! Please first provide string from Playfab service then you can request List!");
            return null;
        }
    }
}
