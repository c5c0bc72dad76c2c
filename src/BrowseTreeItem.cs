/*
 * Sizes and skins one tree row after the base item has applied its data. Rows with a positive
 * parent id get a 225 by 50 "panel5" look. Other rows are 80 high and show "tab3" when expanded or
 * "tabdown3" when collapsed.
 */
using UnityEngine;

public class BrowseTreeItem : UTreeItem
{
    public override void ChangeData(UTreeData treeData, UTreeItem.ItemClick itemClick)
    {
        base.ChangeData(treeData, itemClick);
        // int.Parse throws on a parentID that is not numeric. A parent id of 0, as addItem stores
        // for a 0 parent_id, falls through to the 80-high branches.
        if (int.Parse(treeData.parentID) > 0)
        {
            this.icon.spriteName = "panel5";
            this.icon.width = 225;
            this.icon.height = 50;
            this.selectBorder.width = 225;
            this.selectBorder.height = 50;
            this.text.width = 225;
            this.text.height = 50;
            // The text is centred in the 225-wide row at x 112, and at y -27 for a 50-high row or
            // -40 for an 80-high one.
            this.text.transform.localPosition = new Vector3(112f, -27f);
            base.GetComponent<UISprite>().width = 225;
            base.GetComponent<UISprite>().height = 50;
        }
        else if (treeData.expand)
        {
            this.icon.spriteName = "tab3";
            // The expanded icon is 232 wide, 7 wider than the row and its text.
            this.icon.width = 232;
            this.icon.height = 80;
            this.text.width = 225;
            this.text.height = 80;
            this.text.transform.localPosition = new Vector3(112f, -40f);
            base.GetComponent<UISprite>().width = 225;
            base.GetComponent<UISprite>().height = 80;
        }
        else
        {
            this.icon.spriteName = "tabdown3";
            this.icon.width = 225;
            this.icon.height = 80;
            this.text.width = 225;
            this.text.height = 80;
            this.text.transform.localPosition = new Vector3(112f, -40f);
            base.GetComponent<UISprite>().width = 225;
            base.GetComponent<UISprite>().height = 80;
        }
    }
}
