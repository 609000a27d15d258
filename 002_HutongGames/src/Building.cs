/*
 * Abstract base for every building kind. It keeps the tile index, which is fixed at construction,
 * and a level that can be changed later, and it leaves identity, text and resource mapping to the
 * subclasses.
 */
using System;

[Serializable]
public abstract class Building
{
	public Building(int tile)
	{
		this._tile = tile;
	}

	public abstract bool IsResourceType { get; }

	public abstract int ResourceType { get; }

	public abstract int Type { get; }

	public abstract string Name { get; }

	public abstract string LongDescription { get; }

	public abstract string HelpTip { get; }

	public abstract string StringId { get; }

	public int Level
	{
		get
		{
			return this._level;
		}
		set
		{
			this._level = value;
		}
	}

	public int Tile
	{
		get
		{
			return this._tile;
		}
	}

	public int GetProduction()
	{
		int level = this._level;
		// Production grows with the triangular number of the level: level 3 gives 3*4/2*50 = 300
		// and level 0 gives 0. The product level*(level+1) is always even, so the division is
		// exact.
		return level * (level + 1) / 2 * 50;
	}

	private int _level;

	private int _tile;
}
