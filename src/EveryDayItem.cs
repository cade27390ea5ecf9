/*
 * Plain data pairing a base item with a count and a button type value.
 */
using UnityEngine;

public class EveryDayItem{

    public ItemBase item;
    public int num;
    public int buttonType;
}
