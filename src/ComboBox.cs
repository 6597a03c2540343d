using UnityEngine;

/*
* class ComboBox
*
* An IMGUI drop-down: a button that shows the chosen entry (the given content until one is
* chosen); pressing it opens the entries as a row of buttons one field height below it, and
* choosing one closes the row. List returns the chosen index.
*/
public class ComboBox
{
	private static bool isClickedComboButton = false;
	private bool isClicked = false;
	private int selectedItemIndex = 0;
	private bool chosen = false;

	// True while a list is open, so the caller can move what lies below it.
	public static bool IsClickedComboButton
	{
		get { return isClickedComboButton; }
	}

	public int List(Rect rect, GUIContent buttonContent, GUIContent[] listContent, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
	{
		if (GUI.Button(rect, chosen ? listContent[selectedItemIndex] : buttonContent, buttonStyle))
		{
			isClicked = !isClicked;
			isClickedComboButton = isClicked;
		}

		if (isClicked)
		{
			Rect listRect = new Rect(rect.x, rect.y + rect.height + 10, rect.width, rect.height);
			GUI.Box(listRect, string.Empty, boxStyle);
			float itemWidth = rect.width / listContent.Length;
			for (int i = 0; i < listContent.Length; i++)
			{
				if (GUI.Button(new Rect(listRect.x + i * itemWidth, listRect.y, itemWidth, listRect.height), listContent[i], listStyle))
				{
					selectedItemIndex = i;
					chosen = true;
					isClicked = false;
					isClickedComboButton = false;
				}
			}
		}

		return selectedItemIndex;
	}
}
