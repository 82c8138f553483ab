using UnityEngine;

/// <summary>
/// Message data: a title and content, each with a cn variant.
/// </summary>
public class MessageModel {
	
    public string message_title{ get; set; }
    public string message_cnTitle{ get; set; }
    public string message_content{ get; set; }
    public string message_cnContent{ get; set; }
}
