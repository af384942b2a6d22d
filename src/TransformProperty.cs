/*
 * Which part of a transform an ObjectCustom entry changes.
 */
public enum TransformProperty
{
	position,
	rotation,
	scale
}
