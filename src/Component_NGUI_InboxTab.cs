/*
 * Declares a MonoBehaviour with no fields, methods or Unity message handlers.
 */
using UnityEngine;
using BrataRen.MergeDragons;

public class Component_NGUI_InboxTab : MonoBehaviour {

}
