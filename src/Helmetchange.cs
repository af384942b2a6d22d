/*
 * Dresses the rider model of the old menu ("Helmetobj"). The View methods preview the item Menu
 * has just picked (Menu.helmetcount, jerseycount, packcount, paintcount); the Change methods put on
 * the item just bought (Menu.counthelmet, countjersey, countpack, countpaint) and save its number
 * in PlayerPrefs, which Start reads back. Textures are loaded by number from Resources, e.g.
 * HELMETS/Helmet3, the way biketexturechange loads BIKES/BIKE3/Seat3.
 */
using UnityEngine;

public class Helmetchange : MonoBehaviour
{
	public Renderer helmet;
	public Renderer jersy;
	public Renderer pack;
	public Renderer paint;

	void Start ()
	{
		Settexture(helmet, "HELMETS/Helmet", PlayerPrefs.GetInt("Helmetselected", 1));
		Settexture(jersy, "JERSEYS/Jersey", PlayerPrefs.GetInt("Jerseyselected", 1));
		Settexture(pack, "PACKS/Pack", PlayerPrefs.GetInt("Packselected", 1));
		Settexture(paint, "PAINTS/Paint", PlayerPrefs.GetInt("Paintselected", 1));
	}

	public void Viewhelmettexture ()
	{
		Settexture(helmet, "HELMETS/Helmet", Menu.helmetcount);
	}

	public void Viewjersytexture ()
	{
		Settexture(jersy, "JERSEYS/Jersey", Menu.jerseycount);
	}

	public void Viewpacktexture ()
	{
		Settexture(pack, "PACKS/Pack", Menu.packcount);
	}

	public void Viewpainttexture ()
	{
		Settexture(paint, "PAINTS/Paint", Menu.paintcount);
	}

	public void Changehelmettexture ()
	{
		PlayerPrefs.SetInt("Helmetselected", Menu.counthelmet);
		Settexture(helmet, "HELMETS/Helmet", Menu.counthelmet);
	}

	public void Changejersytexture ()
	{
		PlayerPrefs.SetInt("Jerseyselected", Menu.countjersey);
		Settexture(jersy, "JERSEYS/Jersey", Menu.countjersey);
	}

	public void Changepacktexture ()
	{
		PlayerPrefs.SetInt("Packselected", Menu.countpack);
		Settexture(pack, "PACKS/Pack", Menu.countpack);
	}

	public void Changepainttexture ()
	{
		PlayerPrefs.SetInt("Paintselected", Menu.countpaint);
		Settexture(paint, "PAINTS/Paint", Menu.countpaint);
	}

	void Settexture (Renderer part, string path, int number)
	{
		if (part)
			part.material.mainTexture = Resources.Load(path + number) as Texture2D;
	}
}
