using UnityEngine;

/// <summary>
/// The resources-from-items window as other screens set it: the quantity asked for and the resource it is of.
/// </summary>
public class UIResourcesItemsAmount : MonoBehaviour
{
	public uint selectedQuantity;

	public int selectedResource;
}
