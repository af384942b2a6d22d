/*
 * The axis an ObjectCustom entry changes, spelled as iTween's axis keys like AnimObject.Direction.
 */
public enum Direction
{
	x,
	y,
	z
}
