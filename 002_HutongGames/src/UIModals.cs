using System;
using UnityEngine;

/// <summary>
/// The scene's modals, as GameManager holds them.
/// </summary>
[Serializable]
public class UIModals
{
	public GameObject uiKickedFromServer;

	public UIGeneralModalWithConfirmation generalModalWithConfirmation;

	public UIGeneralModal generalModal;

	public UIModalCoordinatesOptions coordinatesOptionModal;

	public UICollectRewardModal collectRewardModal;
}
