// The host's scene table: the dev tools. MapCreator is the map editor. Samples holds the sample and asset scripts that no
// scene of the game uses, each on an object with what its code looks up; a Readout writes
// what a sample changes and the engine only keeps (a transform, a light, a material) as its object's text, for tree.
using System;
using System.Globalization;
using StandIn;
using UnityEngine;

namespace Host
{
	static partial class Scenes
	{
		static void MapEditor()
		{
			MainCamera();
			Obj<MapCreator>("MapCreator", null, m => {
				m.mapStr = "";
				m.tankPrefab = Prefab("EditorTank");
				m.targetPrefab = Prefab("EditorTarget");
			});
			Obj("Mode");
		}

		static void Samples()
		{
			// ClickBehaviour sends a click on layer 11 to its LoadSceneButton, which fades through the camera's LoadingScreen, then
			// loads the map editor by its build index, and one on layer 12 to its OtherButton, which opens its link.
			var cam = MainCamera();
			var screen = cam.AddComponent<LoadingScreen>();
			cam.AddComponent<ClickBehaviour>();
			Show(Obj("Fade", cam.transform), () => "alpha " + F(screen.fadeCol.a));
			Obj<LoadSceneButton>("LoadSceneButton", null, b => b.SceneID = Array.IndexOf(Engine.SceneNames, "MapCreator")).gameObject.layer = 11;
			Obj<OtherButton>("OtherButton", null, b => {
				b.LinkButton = true;
				b.URL = "http://example.com/more";
			}).gameObject.layer = 12;
			// MagicBall, started by its button, flies while its particles play (a second), leaves its hit effect and goes back.
			var ball = Obj<MagicBall>("MagicBall", null, b => b.hitEffect = Prefab("HitEffect"));
			ball.GetComponent<ParticleSystem>().loop = false;
			ball.gameObject.AddComponent<UIButton>().onClick = ball.startAnimation;
			Show(ball.gameObject, t => "depth " + F(t.position.z));
			Show(Obj<Spin>("Spin", null, s => s.speed = 2f).gameObject, Rotation);
			Obj<TMPro.Examples.Benchmark03>("Benchmark03");
			Obj("RenrotecTest", null, typeof(RenrotecTest));
			var rotator = Obj<SpriteMaskExample06Rotator>("Rotator", null, r => {
				r.clockwise = new[] { Obj("Clockwise", r.transform).transform };
				r.counterclockwise = new[] { Obj("Counterclockwise", r.transform).transform };
			});
			foreach (var t in new[] { rotator.clockwise[0], rotator.counterclockwise[0] })
				Show(t.gameObject, Rotation);
			Show(Obj<SpriteMaskExample06Scaller>("Scaller", null, s => s.target = Obj("Target", s.transform).transform).target.gameObject, Scale);
			Show(Obj<SpriteMaskExample06Translator>("Translator", null, s => {
				s.target = Obj("Target", s.transform).transform;
				s.max = new Vector2(2f, 1f);
			}).target.gameObject, Position);
			var blood = Obj<SpriteMaskExample07DestroyBlood>("Blood", null, b => b.sr = b.GetComponent<SpriteRenderer>());
			Show(blood.gameObject, () => "alpha " + F(blood.sr.color.a));
			var flicker = Obj<LightFlickerAnimation>("LightFlicker", null, l => l.p = l.GetComponent<ParticleSystem>());
			flicker.gameObject.AddComponent<Emitter>();
			Show(flicker.gameObject, () => "intensity " + F(flicker.GetComponent<Light>().intensity));
			var sheet = Obj<AnimateSpriteSheetIllum>("SpriteSheet", null, a => a.GetComponent<Renderer>().sharedMaterial = new Material { name = "Illum" });
			Show(sheet.gameObject, () => {
				Vector2 o = sheet.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_Illum");
				return "offset " + F(o.x) + ", " + F(o.y);
			});
			Show(Obj<RotationScriptHelper>("RotationScriptHelper", null, r => r.zSpeed = 1f).gameObject, Rotation);
			Show(Obj<SineCosineMovement>("SineCosineMovement", null, s => {
				s.strength = new Vector2(1f, 0.5f);
				s.speed = 1f;
			}).gameObject, Position);
			Obj<TextureOverlay>("TextureOverlay", null, o => {
				o.tex = new Texture2D(64, 64, TextureFormat.RGBA32, false);
				o.Offset = new Vector2(80f, 80f);
			});
			var layered = Obj<SetSortingLayer>("SetSortingLayer", null, s => {
				s.layer = "Front";
				s.order = 5;
			}).gameObject;
			layered.AddComponent<SortingLayerExposed>();
			var sprite = Obj("Sprite", layered.transform).GetComponent<SpriteRenderer>();
			Show(sprite.gameObject, () => sprite.sortingLayerName + " " + sprite.sortingOrder);
		}

		static string F(float v) => v.ToString("0.00", CultureInfo.InvariantCulture);

		static string Position(Transform t) => "position " + F(t.localPosition.x) + ", " + F(t.localPosition.y);

		static string Scale(Transform t) => "scale " + F(t.localScale.x) + ", " + F(t.localScale.y);

		static string Rotation(Transform t) => "z " + F(t.localRotation.eulerAngles.z);

		static void Show(GameObject go, Func<string> value) => go.AddComponent<Readout>().value = value;

		static void Show(GameObject go, Func<Transform, string> value) => Show(go, () => value(go.transform));

		/// <summary>Writes a value as its object's text after each frame's updates.</summary>
		class Readout : MonoBehaviour
		{
			public Func<string> value;

			void LateUpdate() => GetComponent<TextMesh>().text = value();
		}

		/// <summary>A UI button: its On Click calls what the scene set.</summary>
		class UIButton : MonoBehaviour
		{
			public Action onClick;

			void OnMouseUp() => onClick();
		}

		/// <summary>A particle system's emission, which the engine stand-in leaves to the scene: count particles every so many frames.</summary>
		class Emitter : MonoBehaviour
		{
			public int every = 10, count = 5;

			void Update()
			{
				if (Time.frameCount % every == 0) GetComponent<ParticleSystem>().Emit(count);
			}
		}
	}
}
