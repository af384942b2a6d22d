/*
 * Groups an object, a TransformProperty, a Direction and a slider-limited multiplier for inspector
 * editing.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectCustom
{
    public GameObject MainObject;
    public TransformProperty transformPropery;
    public Direction direction;
    [Range(-10f, 10f)]
    public float Multiply;
}
