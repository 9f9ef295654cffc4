/*
 * HUD control for choosing the local player's weapon. It shows the selected family in a big box
 * with up to four weapon tabs, plus a toggleable grid of families. selFam and selInd hold the
 * choice. CorrectIfEmpty runs each frame and jumps to another owned weapon when the current one is
 * gone, while clicks, keys and gamepad change it through SelectWeapon, ClickTab and NextWep.
 * RefreshBigWep rebuilds the tabs, RefreshGrid rebuilds the grid, and Round.InitTurn triggers
 * both; picking from an open grid starts a 20-frame fade before it hides.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WeaponSelector : kMonoBehaviour {

	public FamilyDef selFam;
	/// <summary>
	/// Index into selFam.weps and into tabs.
	/// </summary>
	public int selInd;
	
	public List<GameObject> gridBoxes;
	
	public static WeaponSelector instance;

	public GameObject tabPrefab;
	/// <summary>
	/// At most four, rebuilt by RefreshBigWep for the selected family.
	/// </summary>
	List<GameObject> tabs = new List<GameObject>();
	int defaultWepInd = 0;

	public bool showingGrid = false;
	public int showingGridTimer = 0;
	public int GRID_WID;
	public int DEFAULT_GRID_WID = 7;
	public int GRID_HEI;
	public int MAX_GRID_HEI = 10;
	public bool SCROLL = false;
	public bool CLOSING = false;
	public int closingTimer;
	public Vector3 gridOffset = new Vector3(0,0,0);
	
	Transform WeaponGrid;
	
	void Awake(){
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
		// WeaponGrid and PS are looked up only once Game.initted is set.
		if(Game.initted){
			WeaponGrid = HUD.instance.transform.Find("WeaponGrid").transform;
			
			gridBoxes = new List<GameObject>();

			PS = transform.Find("SelPS").gameObject;
		}
		
	}

	public void RollOverTab(int tab){
	}
	
	public void RollOutTab(){
	}
	
	/// <summary>
	/// A tab is accepted only when it lies within the family's upgrade level (tab 2 needs level 3)
	/// and the player still has that weapon, which also rejects -1 from stepping left off tab 0.
	/// </summary>
	public void ClickTab(int tab){
		if(tab >= 0
		&& tab + 1 <= Me.weaponUpgrades.wepLvl(selFam.key)
		&& Game.round.me.hasWeapon(selFam.key, tab)){
			
			Audio.Play( Game.audio.menu );
			selInd = tab;
			defaultWepInd = tab;
			UpdateTabChoice();
		}
	}

	public void UpdateTabChoice(){
		transform.Find("WeaponName").GetComponent<TextMesh>().text = selFam.weps[selInd].name;
		transform.FindChild("WeaponCount").GetComponent<TextMesh>().text = Game.options.range ? "" : Game.round.me.weaponCount(selFam.key, selInd) + "";
		
		transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_WEP.wepIcons[selFam.weps[selInd].name];
		
		for(int i = 0; i < tabs.Count; i++){
			GameObject t = tabs[i];
				t.transform.localScale = new Vector3(1,1,1);
				// The tint is the family accent lightened three quarters toward white, so an
				// accent red of 0.2 gives (0.2+3)/4 = 0.8. Alpha 0.4 marks the selected tab, 0.2
				// an owned one and 0 the rest.
				t.GetComponent<SpriteRenderer>().color = new Color(
					(selFam.accent.r+3)/4f,
					(selFam.accent.g+3)/4f,
					(selFam.accent.b+3)/4f,
					
					i == selInd ? 0.4f:
					Game.round.me.hasWeapon(selFam.key, i) ? 0.2f : 0);
			
				t.transform.Find("Icon").GetComponent<SpriteRenderer>().sprite = Content.C_WEP.wepIcons[selFam.weps[i].name];
				// Icon alpha is 0.3 when owned, 0.1 when unlocked but empty and 0 when locked;
				// Update overwrites these each frame during a round.
				t.transform.Find("Icon").GetComponent<SpriteRenderer>().SetAlpha(
					Game.round.me.hasWeapon(selFam.key, i) ? 0.3f : (i+1 <= Me.weaponUpgrades.wepLvl(selFam.key) ? 0.1f : 0f) );
				
				// The lock shows when the tab's index+1 exceeds the family's upgrade level.
				t.transform.Find("Lock").GetComponent<SpriteRenderer>().GetComponent<Renderer>().enabled = (i+1 > Me.weaponUpgrades.wepLvl(selFam.key));
		}
	}
	
	int pulsetimer = 0;
	void FixedUpdate(){
		pulsetimer++;
		// Scale grows from 0 to 0.25 over each 60-tick cycle, then snaps back; alpha peaks at 0.25
		// at tick 30 and is 0 at both ends.
		transform.Find("IconPulse").SetScale( 0.25f * (pulsetimer%60)/60f );
		
		transform.Find("IconPulse").SR().color = (selFam == null ? new Color(1,1,1) : selFam.accent);
		transform.Find("IconPulse").SR().SetAlpha(0.5f*(0.5f-Mathf.Abs(0.5f-((pulsetimer%60)/60f))));
	}
	
	bool over;
	
	// Update is called once per frame
	void Update () {
		if(Game.round != null && Game.round.me != null){
			// Runs first so an emptied selection is replaced before the tabs are drawn.
			CorrectIfEmpty();
			
			for(int i = 0; i < tabs.Count; i++){
				bool has = Game.round.me.hasWeapon(selFam.key, i);
				// A hovered owned tab is fully opaque; otherwise alpha is 0.6 when selected, 0.3
				// when owned, 0.1 when unlocked but empty and 0 when locked.
				tabs[i].transform.Find("Icon").GetComponent<SpriteRenderer>().SetAlpha(tabs[i].GetComponent<HUDWepTab>().over && has ? 1 : (
					i == selInd ? 0.6f : 
					has ? 0.3f : (
					i+1 <= Me.weaponUpgrades.wepLvl(selFam.key) ? 0.1f : 0f)));
			}
			
			showingGridTimer++;
			if(!CLOSING){
				// The grid fades in over 30 frames after ToggleGrid resets showingGridTimer.
				float alphi = Mathf.Min(1, showingGridTimer/30f);
				WeaponGrid.Find("LeftScroller").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, alphi * Mathf.Max(0, Mathf.Min(1, 0 + gridOffset.x)));
				WeaponGrid.Find("LeftScroller").GetComponent<Collider2D>().enabled = WeaponGrid.Find("LeftScroller").GetComponent<SpriteRenderer>().color.a > 0 && showingGrid;
				WeaponGrid.Find("RightScroller").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, alphi * Mathf.Max(0, Mathf.Min(1, GRID_WID-DEFAULT_GRID_WID -gridOffset.x)));
				WeaponGrid.Find("RightScroller").GetComponent<Collider2D>().enabled = WeaponGrid.Find("RightScroller").GetComponent<SpriteRenderer>().color.a > 0 && showingGrid;
				WeaponGrid.Find("WeaponGridBack").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, alphi);
				WeaponGrid.Find("GridTitle").TMP().SetAlpha(alphi);
				GlowAlpha = Mathf.Max(0, Mathf.Min(1, over ? GlowAlpha+0.2f : GlowAlpha-0.2f)); // from roll overs/outs (outside this if statement)
				transform.Find("WeaponBoxGlow").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, GlowAlpha);
			}else{
				// Each part fades by 0.05 per frame. When closingTimer, started at 20, runs out,
				// CLOSING is cleared and the grid hides, which lets SelectWeapon act again.
				closingTimer--;
				WeaponGrid.Find("LeftScroller").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, WeaponGrid.Find("LeftScroller").GetComponent<SpriteRenderer>().color.a - 0.05f);
				WeaponGrid.Find("RightScroller").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, WeaponGrid.Find("RightScroller").GetComponent<SpriteRenderer>().color.a - 0.05f);
				WeaponGrid.Find("WeaponGridBack").GetComponent<SpriteRenderer>().color =
					new Color(1,1,1, WeaponGrid.Find("WeaponGridBack").GetComponent<SpriteRenderer>().color.a - 0.05f);
				WeaponGrid.Find("GridTitle").TMP().SetAlpha(WeaponGrid.Find("GridTitle").TMP().color.a - 0.05f);
				if(closingTimer <= 0){
					CLOSING = false;
					hideGrid();
				}
			}
			
			// Unless chat is showing, W and S step between families, and with Shift held they move
			// between tabs; shoulder buttons move tabs regardless of chat.
			if(!GameChatBox.instance.showingChat){
				if(Input.GetKeyDown(KeyCode.W)){
					if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
						ClickTab(selInd-1);
					else
						NextWep(true);
				}else if(Input.GetKeyDown(KeyCode.S)){
					if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
						ClickTab(selInd+1);
					else
						NextWep(false);
				}
			}
			
			if(GamePad.GetButtonDown(GamePad.Button.LeftShoulder)){
				ClickTab(selInd-1);
			}else if(GamePad.GetButtonDown(GamePad.Button.RightShoulder)){
				ClickTab(selInd+1);
			}
		}
	}
	
	/// <summary>
	/// Steps to the neighbouring family in the grid's alphabetical order and selects that family's
	/// curWep. Nothing happens at either end or when selFam is not listed.
	/// </summary>
	void NextWep(bool forward){
		List<FamilyDef> fams = GetOrderedFamList();
		int ind = -1;
		for(int i = 0; i < fams.Count; i++){
			if(fams[i] == selFam){
				ind = i;
				break;
			}
		}
		if(ind >= 0){
			if(forward){
				if(ind < fams.Count - 1){
					Audio.Play( Game.audio.menu );
					SelectWeapon(fams[ind + 1], fams[ind + 1].curWep().index);
					return;
				}
			}else{
				if(ind > 0){
					Audio.Play( Game.audio.menu );
					SelectWeapon(fams[ind - 1], fams[ind - 1].curWep().index);
				}
			}
		}
	}
	
	/// <summary>
	/// When the selection is missing or empty, the current family is searched from its highest
	/// index down, then every family in Content order, and the first owned weapon is taken. Holding
	/// tabs 0 and 2 of the current family gives tab 2. If nothing is owned, the selection is left
	/// unchanged.
	/// </summary>
	void CorrectIfEmpty(){//update every frame incase ammo changed
		//if empty
		if( selFam == null || !Game.round.me.hasWeapon(selFam.key, selInd)){
			FamilyDef testFam = null;
			int wepInd = 0;
			if(selFam != null)
				for(int j = selFam.weps.Length-1; j >= 0 && testFam == null; j--)
					if(Game.round.me.hasWeapon(selFam.key, j)){
						testFam = selFam;
						wepInd = j;
					}
			foreach(FamilyDef fam in Content.C_WEP.families)
				for(int j = fam.weps.Length-1; j >= 0 && testFam == null; j--)
					if(Game.round.me.hasWeapon(fam.key, j)){
						testFam = fam;
						wepInd = j;
					}
			//switch to it mayhaps
			if(testFam != null){
				selFam = testFam;
				selInd = wepInd;
				
				defaultWepInd = selInd;
				
				RefreshGrid();
				RefreshBigWep();
			}
		}
	}
	
	void RefreshBigWep(){
		if(selFam != null){
			// Old tabs are destroyed before rebuilding. New tabs sit 0.36 apart from x = -0.45,
			// capped at four even for larger families.
			if(tabs != null)
				foreach(GameObject t in tabs)
					Destroy(t);
			tabs = new List<GameObject>();
			for(int i = 0; i < Mathf.Min(selFam.weps.Length, 4); i++){
				GameObject tabby =
					Spawn.GO(tabPrefab, transform, -0.45f + 0.36f*i,-0.05f,-0.45f);
				tabby.GetComponent<HUDWepTab>().Init(this, i, i+1 > Me.weaponUpgrades.wepLvl(selFam.key) );
				tabs.Add(tabby);
			}
			UpdateTabChoice();
			
			//bar
			transform.FindChild("Bar").GetComponent<SpriteRenderer>().transform.localScale = new Vector3(Me.weaponUpgrades.wepPct(selFam.key), 1,1);
			
			WeaponDef cur = selFam.weps[selInd];
			if(cur != null){
				transform.FindChild("WeaponName").GetComponent<TextMesh>().text = cur.name;
				
				transform.FindChild("Icon").GetComponent<SpriteRenderer>().sprite = cur.getIcon();
				transform.FindChild("Accent").GetComponent<SpriteRenderer>().color = 
					new Color(selFam.accent.r * 0.66f, selFam.accent.g * 0.66f, selFam.accent.b * 0.66f, 1);
			}
		}
	}
	
	void RefreshGrid(){
	
		// Old boxes are destroyed every call, but new ones are built only while the grid is open;
		// the renderers below are toggled either way.
		foreach(GameObject g in gridBoxes)
			Destroy(g);
		gridBoxes.Clear();
		int itemCount = 0;
		if(showingGrid){
			
			GameChatBox.instance.showingChat = false;
			
			List<FamilyDef> fams = GetOrderedFamList();
			foreach(FamilyDef fam in fams){
				GameObject gb = Spawn.GO(Scene_Game.instance.gridBoxPrefab);
				gb.GetComponent<GridBox>().wepFam = fam;
				gridBoxes.Add(gb);
				itemCount++;
			}
				
			// Past 70 boxes (7 wide by 10 high) the grid scrolls and widens. For example, 75 boxes
			// give (int)7.5+1 = 8 columns and ceil(75/8) = 10 rows, while 20 boxes stay 7 wide in
			// 3 rows.
			if(gridBoxes.Count > DEFAULT_GRID_WID*MAX_GRID_HEI){
				SCROLL = true;
				GRID_WID = (int)(((float)gridBoxes.Count)/((float)MAX_GRID_HEI))+1;
			}else{
				SCROLL = false;
				GRID_WID = (int)DEFAULT_GRID_WID;
			}
			GRID_HEI = Mathf.CeilToInt(((float)gridBoxes.Count)/((float)GRID_WID));
			
			for(int i = 0; i < gridBoxes.Count; i++){
				gridBoxes[i].transform.parent = WeaponGrid.transform;
				gridBoxes[i].GetComponent<GridBox>().Init(i, gridBoxes.Count);
			}
			
			PS.GetComponent<ParticleSystem>().Emit (1);
		}
		
		HUDWeaponGridBack.instance.GetComponent<BoxCollider2D>().enabled = showingGrid;
	
		WeaponGrid.Find("LeftScroller").GetComponent<Renderer>().enabled = showingGrid && SCROLL;
		WeaponGrid.Find("RightScroller").GetComponent<Renderer>().enabled = showingGrid && SCROLL;
		WeaponGrid.Find("WeaponGridBack").GetComponent<Renderer>().enabled = showingGrid;
		WeaponGrid.Find("WeaponGridBack").transform.localScale = new Vector2(10, GRID_HEI );
		
		WeaponGrid.Find("GridTitle").Comp<MeshRenderer>().enabled = showingGrid;
		WeaponGrid.Find("GridTitle").transform.localPosition = new Vector3(-3.5f, GRID_HEI*GridBox.ITEM_HEI + 0.375f, 0);
		WeaponGrid.Find("GridTitle").TMP().text = itemCount + " WEAPON" + (itemCount == 1 ? "" : "S");

		// With gamepad navigation, focus starts on the selected family's box.
		if(GamePadPOI.ENABLED){
			for(int i = 0; i < gridBoxes.Count; i++){
				if(gridBoxes[i].GetComponent<GridBox>().wepFam == selFam){
					GamePadPOI.Select(gridBoxes[i]);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// A family is listed when the local player holds any of its weapons, or in range mode when it
	/// is unlocked. The list is sorted by each family's current weapon name.
	/// </summary>
	public List<FamilyDef> GetOrderedFamList(){
		List<FamilyDef> fams = new List<FamilyDef>();
		
		foreach(FamilyDef fam in Content.C_WEP.families){
			if((Game.round != null && Game.round.me != null && Game.round.me.arsenal.HasAnyOfFam(fam.key))
			|| (Game.options.range && fam != null && fam.criteria.Unlocked()))
				fams.Add(Content.C_WEP.getFamily(fam.key));
		}
		
		fams.Sort(new System.Comparison<FamilyDef>(AlphebetizeComparison));
		return fams;
	}
	
	private int AlphebetizeComparison(FamilyDef f1, FamilyDef f2){
		return f1.curWep().name.CompareTo(f2.curWep().name);
	}
	
	void OnMouseDown(){
		ToggleGrid();
	}
	
	public void ToggleGrid()
	{
		Audio.Play( Game.audio.menu );
		
		// Tutorial.CanOpenWeps can keep the grid shut even on an opening toggle. Opening zeroes
		// the grid back's alpha for the fade-in and hides the item selector.
		showingGrid = !showingGrid;
		
		// Death close
		if(!Tutorial.CanOpenWeps())
			showingGrid = false;
		
		if(showingGrid)
		{
			GameObject.Find("WeaponGridBack").GetComponent<SpriteRenderer>().SetAlpha(0);
			ItemSelector.instance.Hide();
		}
		
		showingGridTimer = 0;
		
		RefreshGrid();
		GameChatBox.instance.HideChat();
	}
	
	void OnMouseEnter(){
		over = true;
	}
	
	void OnMouseExit(){
		over = false;
	}
	
	public Vector3 selPos;
	GameObject PS;
	
	public void SelectWeapon(FamilyDef fam, int ind)
	{
		// Ignored while the grid fades out; picking while the grid is open starts the 20-frame
		// close that Update runs.
		if(!CLOSING)
		{
			selFam = fam;
			selInd = ind;
			
			if(showingGrid)
			{
				CLOSING = true;
				closingTimer = 20;
			}
			
			RefreshBigWep();
			
			Tutorial.CompletedStep(2);
		}
	}
	
	float GlowAlpha = 0;
	
	public void hideGrid()
	{
		showingGrid = false;
		RefreshGrid();
	}
	
	public void Scroll(bool right)
	{
		// Moves 0.1 per call, clamped to 0..GRID_WID-DEFAULT_GRID_WID, so a grid that doesn't
		// scroll stays at 0.
		gridOffset.x = Mathf.Max(0, Mathf.Min((GRID_WID-DEFAULT_GRID_WID), right ? gridOffset.x+0.1f : gridOffset.x-0.1f));
		
	}
	
	/// <summary>
	/// On turn start the grid and tabs are rebuilt, and boxes of an open grid are snapped to their
	/// final positions.
	/// </summary>
	public void TurnInitted()
	{
		RefreshGrid();
		RefreshBigWep();
				
		if(showingGrid)
		{
			foreach(GameObject gbo in gridBoxes)
				gbo.Comp<GridBox>().SetFinalPos();
		}
	}
	
	public void OnEnable()
	{
		// Subscribed only while enabled, so a disabled selector gets no turn callbacks.
		Round.InitTurn += TurnInitted;
	}
	
	public void OnDisable()
	{
		Round.InitTurn -= TurnInitted;
	}
}
