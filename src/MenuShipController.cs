/*
 * Keeps the ship shown in the menus, in a singleton created on first use.
 * InstantiateCurrentInUseShip builds a GameObject named after the saved current ship and hands it
 * that ship's data, which also makes its flag and signal mounts. GetCurrentShip stays null until
 * the first call.
 */
using UnityEngine;

/// <summary>The ship shown in the menus, and where the menu camera looks.</summary>
public class MenuShipController
{
	private static MenuShipController sInstance = null;

	public static MenuShipController Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new MenuShipController();
			}
			return sInstance;
		}
	}

	public Transform mOverrideCameraTransform;
	public Transform mCameraFocusPoint;

	private Ship mCurrentShip = null;

	public void InstantiateCurrentInUseShip()
	{
		string name = PlayerShipsState.Instance.GetCurrentInUseShip();
		mCurrentShip = new GameObject(name).AddComponent<Ship>();
		mCurrentShip.SetShipData(ShipsData.Instance.GetShipData(name));
	}

	public Ship GetCurrentShip()
	{
		return mCurrentShip;
	}
}
