/*
 * Plain data holder: a name string and three integer fields.
 */
using UnityEngine;

public class BaseObj  
{
	public string name = string.Empty;
	public int xx;
	public int yy;
	public int zz;
}
