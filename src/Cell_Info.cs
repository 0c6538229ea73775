/*
 * Holds a cell's index, which the grid builders assign when they create each cell, plus a second
 * index that defaults to 99.
 */
using UnityEngine;

public class Cell_Info : MonoBehaviour {

	public int Cell_Index ;

    public int Cell_Index_in_up_grid = 99 ;

	void Start () {

	}

}
