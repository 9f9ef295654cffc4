using UnityEngine;

/// <summary>
/// Resets the tank upgrade tree, once a week: usable when the wait is over and points are spent.
/// After a confirm it sends "ResetTankUpgs" (no fields) on the init connection; the server frees
/// every point, starts the 7-day wait and answers with TankUpgUpdate.
/// </summary>
public class HubTankUpgResetBtn : MonoBehaviour {
	bool usable;

	public void Refresh() {
		int spent = Me.getXPLevel() - 1 - Me.tankUpgrades.numPoints();
		usable = Me.tankUpgrades.skillResetWait <= 0 && spent > 0;
		transform.SR().SetAlpha(usable ? 1 : 0.3f);
	}

	void OnMouseDown() {
		if (usable) PopupDialog.Show("Reset all tank upgrades?", "No", null, "Reset", () => PIO.initConn.Send("ResetTankUpgs"));
	}
}
