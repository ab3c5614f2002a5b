/*
 * Sets up the customize scene and steers the menu camera. Awake loads the menu environment, spawns
 * the ship currently in use and gives the menu ship controller an override camera transform. Each
 * Update then aims the camera focus at the current ship's flag or signal customization, depending
 * on the selected specification button, and clears the focus for other types. Specification
 * buttons report a selection through OnSpecificationTriggered, and the buy button reads it back
 * through GetCurrentSpecificationButton.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CustomizeSceneController : MonoBehaviour 
{	
	[SerializeField] private CustomizeSpecificationButton mSpecificationButton;

	[SerializeField] private Transform mOverrideCameraTransform;

	private void Awake()
	{
		// The environment is loaded before the ship is instantiated, and the camera override is
		// set after, all within Awake so they are in place before other scripts' Update.
		MenuEvironmentContent.Load();

		MenuShipController.Instance.InstantiateCurrentInUseShip();

		MenuShipController.Instance.mOverrideCameraTransform = mOverrideCameraTransform;
	}

	private void Update()
	{
		Ship ship = MenuShipController.Instance.GetCurrentShip();
		if (ship != null)
		{
			ShipData shipData = ship.GetShipData();
			Transform transformFocus = null;
			
			// Chooses the focus from the specification type each frame, so switching buttons moves
			// the camera on the next frame.
			switch (mSpecificationButton.GetSpecificationType())
			{
				case ShipCustomizationType.Flags:
				{
					ShipFlagCustomization customization = shipData.GetShipFlagCustomization();
					transformFocus = customization.transform;
				}
					break;
				case ShipCustomizationType.Signals:
				{
					ShipSignalCustomization customization = shipData.GetShipSignalCustomization();
					transformFocus = customization.transform;
				}
					break;
				default:
				{
					transformFocus = null;
				}
					break;
			}
			MenuShipController.Instance.mCameraFocusPoint = transformFocus;
		}

		// Escape pops the scene only while no popup is active.
		if (Input.GetKeyDown(KeyCode.Escape) && PopupsManager.Instance.ActivePopups() == 0)
		{
			OnBackTriggered();
		}
	}

	public void OnSpecificationTriggered(CustomizeSpecificationButton button)
	{
		// Player weapons are instantiated on the current ship before the new specification button
		// is stored.
		Ships.Instance.InstantiatePlayerWeapons(MenuShipController.Instance.GetCurrentShip());

		mSpecificationButton = button;
	}

	public void OnBackTriggered()
	{
		MySceneManager.PopScene();
	}

	public CustomizeSpecificationButton GetCurrentSpecificationButton()
	{
		return mSpecificationButton;
	}
}
