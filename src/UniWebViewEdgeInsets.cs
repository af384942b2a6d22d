/*
 * Four integer paddings for the web view's content, with value equality: two instances are equal
 * only when all four sides match, and the == and != operators both route through Equals. The hash
 * is taken from the sum of the sides, so equal insets always hash alike.
 */
using UnityEngine;
using System;

/// <summary>
/// A data struct represents the padding of <c>UniWebView</c>'s content view, rather than the size of the web view itself. 
/// </summary>
[Serializable]
public class UniWebViewEdgeInsets {

	/// <summary>
	/// The padding pixel amount relative to the top.
	/// </summary>
	public int top;

	/// <summary>
	/// The padding pixel amount relative to the left.
	/// </summary>
	public int left;

	/// <summary>
	/// The padding pixel amount relative to the bottom.
	/// </summary>
	public int bottom;

	/// <summary>
	/// The padding pixel amount relative to the right.
	/// </summary>
	public int right;

	/// <summary>
	/// Initializes a new instance of the <see cref="UniWebViewEdgeInsets"/> struct with given top, left, bottom and right padding values.
	/// </summary>
	/// <param name="aTop">Padding amount relative to the top of the parent view.</param>
	/// <param name="aLeft">Padding amount relative to the left of the parent view.</param>
	/// <param name="aBottom">Padding amount relative to the bottom of the parent view.</param>
	/// <param name="aRight">Padding amount relative to the right of the parent view.</param>
	public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight) {
		// Arguments come in the order top, left, bottom, right, which is not clockwise.
		this.top = aTop;
		this.left = aLeft;
		this.bottom = aBottom;
		this.right = aRight;
	}

	/// <summary>
	/// Returns a hash code for this <see cref="UniWebViewEdgeInsets"/>.
	/// </summary>
	/// <returns>A 32-bit signed integer hash code.</returns>
	public override int GetHashCode () {
		// Sums the sides before hashing, so (1,2,3,4) and (4,3,2,1) both hash from 10; this agrees
		// with Equals, but any insets with the same total collide.
		return (top + left + bottom + right).GetHashCode();
	}

	/// <summary>
	/// Determines whether this instance and a specified <see cref="object"/> are equal.
	/// </summary>
	/// <param name="obj">Another <c>UniWebViewEdgeInsets</c>.</param>
	/// <returns><c>true</c> if the other <c>UniWebViewEdgeInsets</c> is equal to this instance; <c>false</c> otherwise.</returns>
	public override bool Equals (object obj) {
		// Rejects null and any other runtime type, subclasses included, so the cast below cannot
		// fail.
		if (obj == null || this.GetType() != obj.GetType()) {
			return false;
		}
		UniWebViewEdgeInsets inset = (UniWebViewEdgeInsets)obj;
		// Side by side comparison, so unlike the hash, (1,2,3,4) and (4,3,2,1) are not equal.
		return (this.top == inset.top && this.left == inset.left && this.bottom == inset.bottom && this.right == inset.right);
	}

	/// <summary>
	/// Determines whether the specified <c>UniWebViewEdgeInsets</c> instances are considered equal.
	/// </summary>
	/// <param name="inset1">The first <c>UniWebViewEdgeInsets</c> to compare.</param>
	/// <param name="inset2">The second <c>UniWebViewEdgeInsets</c> to compare.</param> 
	/// <returns>true if <paramref name="inset1"/> and <paramref name="inset2"/> are equal; otherwise, false.</returns>
	public static bool operator == (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
		// object.Equals takes the nulls first: two nulls are equal, one null is not.
		return object.Equals(inset1, inset2);
	}

	/// <summary>
	/// Determines whether the specified <c>UniWebViewEdgeInsets</c> instances are not considered equal.
	/// </summary>
	/// <param name="inset1">The first <c>UniWebViewEdgeInsets</c> to compare.</param>
	/// <param name="inset2">The second <c>UniWebViewEdgeInsets</c> to compare.</param> 
	/// <returns>true if <paramref name="inset1"/> and <paramref name="inset2"/> are not equal; otherwise, false.</returns>
	public static bool operator != (UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
		// Negates the same Equals call, so it has the same null behaviour as ==.
		return !object.Equals(inset1, inset2);
	}
}
