/*
 * Orders friend slots by ascending listPriority; slots with equal priority are ordered by
 * steamName using string CompareTo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class SortFriendSlots : IComparer<GameObject>
{
  public int Compare(GameObject g1, GameObject g2){
    int p1 = g1.GetComponent<LobbyFriendSlot>().listPriority;
    int p2 = g2.GetComponent<LobbyFriendSlot>().listPriority;
    if(p1 != p2){
      return p1.CompareTo(p2);
    }
    String name1 = g1.GetComponent<LobbyFriendSlot>().steamName();
    String name2 = g2.GetComponent<LobbyFriendSlot>().steamName();

    return name1.CompareTo(name2);
    }
}
