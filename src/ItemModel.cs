/*
 * Item data: name and description with cn variants, plus integer price, cd and duration.
 */
using UnityEngine;

public class ItemModel {
    public string item_name{ get; set; }
    public string item_cnName{ get; set; }
    public string item_desc{ get; set; }
    public string item_cnDesc{ get; set; }
    public int item_price{ get; set; }
    public int item_cd{ get; set; }
    public int item_duration{ get; set; }
}
