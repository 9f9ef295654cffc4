/*
 * Renders one simulated projectile from a Sim_Proj. init copies its motion and lifetime, picks a
 * sprite or prefab, sizes the trail, sets rotation by motion type and may attach a tracer. Each
 * physics tick position advances by velocity and velocity by acceleration, trail particles are
 * emitted along the path and recoloured from start to end colour. After life ticks the sprite
 * hides, and the object is destroyed after life + 200 ticks.
 */
using System;
using UnityEngine;

public class Proj : kMonoBehaviour
{
	public int age;

	public Sim_Proj p;

	public int id;

	public int parentid;

	public int life;

	public Vector2 pos;

	public Vector2 vel;

	public Vector2 acc;

	public float rotSpd;

	public Color sClr;

	public Color eClr;

	public ParticleSystem TRAIL;

	public GameObject projOnTop;

	private TracerLine tracer;

	public Tank sender;

	/// <summary>
	/// Fixed world z for the projectile; trail particles sit 0.01 above it.
	/// </summary>
	private float Z = 7f;

	private void Start()
	{
		this.age = 0;
	}

	public void init(Sim_Proj p)
	{
		this.p = p;
		this.id = p.id;
		this.parentid = p.parentid;
		this.TRAIL = Spawn.GO(Content.C_WEP.getTrail(p.trailType), base.transform, 0f, 0f, 0f, null).GetComponent<ParticleSystem>();
		// Lifetime in physics ticks, from the simulation's tick span.
		this.life = p.endTick - p.startTick;
		this.pos = new Vector2((float)p.X, (float)p.Y);
		this.vel = new Vector2((float)p.Xvel, (float)p.Yvel);
		this.acc = new Vector2((float)p.Xacc, (float)p.Yacc);
		GameObject projPrefab = Content.C_WEP.getProjPrefab(p.pSprite);
		if (projPrefab != null)
		{
			this.projOnTop = Spawn.GO(projPrefab, base.transform.Find("Sprite"), 0f, 0f, 0f, null);
			base.transform.Find("Sprite").SR().sprite = null;
		}
		else
		{
			base.transform.Find("Sprite").SR().sprite = Content.C_WEP.getProjSprite(p.pSprite);
			base.transform.Find("Sprite").SR().color = Utils.intToColorA(p.projClr);
		}
		// Scale is relative to a 60-pixel-high texture at rad 25. A 120-pixel texture at rad 50
		// gives 60/120*50/25 = 1. A missing sprite, as when a prefab is used, counts as 60.
		int textureHeight = (base.transform.Find("Sprite").SR().sprite == null || base.transform.Find("Sprite").SR().sprite.texture == null) ? 60 : base.transform.Find("Sprite").SR().sprite.texture.height;
		float heightScale = 60f / (float)textureHeight;
		base.transform.Find("Sprite").SetScale(heightScale * (float)p.rad / 25f);
		base.transform.Find("Sprite").transform.rotation = GO.Rotation((float)p.rot * -1f);
		// Types 2, 4 and 6 set a spin speed, and 6 also starts at a random angle. Type 7 faces
		// along the velocity and 10 uses an angle from motionParam. Other types keep the angle
		// from rot with no spin.
		if (p.motionNum == 2)
		{
			this.rotSpd = p.motionParam * 4;
		}
		else
		{
			if (p.motionNum == 4)
			{
				this.rotSpd = p.motionParam;
			}
			else
			{
				if (p.motionNum == 6)
				{
					base.transform.Find("Sprite").Rotate(0f, 0f, UnityEngine.Random.Range(0, 360));
					this.rotSpd = (float)(Game.rand.NextDouble() - 0.5) * p.motionParam;
				}
				else
				{
					if (p.motionNum == 7)
					{
						this.rotSpd = 0f;
						base.transform.Find("Sprite").transform.rotation = GO.Rotation(-90f + 180f * Mathf.Atan2(vel.y, vel.x) / Mathf.PI);
					}
					else
					{
						if (p.motionNum == 10)
						{
							this.rotSpd = 0f;
							base.transform.Find("Sprite").transform.rotation = GO.Rotation(-90 + p.motionParam);
						}
					}
				}
			}
		}
		this.sClr = Utils.intToColorA(p.sClr);
		this.eClr = Utils.intToColorA(p.eClr);
		ParticleSystem[] componentsInChildren = this.TRAIL.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			ParticleSystem particleSystem = componentsInChildren[i];
			// Trail size and speed scale with the sprite's scale, so larger projectiles leave
			// larger trails.
			particleSystem.startSize = particleSystem.startSize * (float)p.trailSizeMult * base.transform.Find("Sprite").localScale.x * particleSystem.gameObject.GetComponent<Trail>().sizeMult * 0.62f;
			particleSystem.startSpeed *= base.transform.Find("Sprite").localScale.x;
			particleSystem.GetComponent<Renderer>().sortingLayerName = "MidBack";
			// Sorting order comes from each child's local z; z 0.05 gives -5.
			particleSystem.GetComponent<Renderer>().sortingOrder = -1 * Mathf.RoundToInt(particleSystem.transform.localPosition.z * 100f);
		}
		base.transform.position = new Vector3(Map.toWorldX(this.pos.x), Map.toWorldY(this.pos.y), this.Z);
		// sender may be null when no tank matches tid. A tracer is made only for the local
		// player's shots with tracers enabled in both settings and round options.
		this.sender = Game.round.getTank(p.tid);
		if (this.sender != null && this.sender.isMe() && Settings.showTracerHistory && Game.options.tracers && p.showTracer)
		{
			this.tracer = Tracers.CreateLine(this, Color.Lerp(Utils.intToColorA(p.sClr), Utils.intToColorA(p.eClr), 0.5f));
		}
		ProjGlows.NewProj(this);
	}

	private void FixedUpdate()
	{
		this.age++;
		if (this.age < this.life)
		{
			base.transform.Find("Sprite").GetComponent<Renderer>().enabled = true;
			// Position moves before velocity changes, so acceleration shows up one tick later.
			this.pos += this.vel;
			this.vel += this.acc;
			Vector3 oldPosition = base.transform.position;
			Vector3 newPosition = new Vector3(Map.toWorldX(this.pos.x), Map.toWorldY(this.pos.y), this.Z);
			ParticleSystem[] componentsInChildren = this.TRAIL.GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				ParticleSystem particleSystem = componentsInChildren[i];
				// A trail emits every frameBtwnEmit + 1 ticks. With emitPerFrm 3 the emitter is
				// placed at 1/3, 2/3 and all the way from the old to the new position, spacing the
				// particles evenly.
				if (this.age % (particleSystem.GetComponent<Trail>().frameBtwnEmit + 1) == 0)
				{
					for (int j = 0; j < particleSystem.GetComponent<Trail>().emitPerFrm; j++)
					{
						base.transform.position = KMath.Linear(oldPosition, newPosition, (float)(j + 1) / (float)particleSystem.GetComponent<Trail>().emitPerFrm);
						particleSystem.Emit(1);
					}
				}
			}
			base.transform.position = newPosition;
			if (this.tracer != null && this.sender.isMe() && Settings.showTracerHistory && Game.options.tracers)
			{
				this.tracer.Step(this);
			}
			// Types 2, 8 and 9 follow the ground: x moves by motionParam times the slope cosine, y
			// snaps to the terrain and acceleration is cleared. Types 8 and 9 also turn to the
			// slope.
			if (this.p.motionNum != 1 && this.p.motionNum != 4)
			{
				if (this.p.motionNum == 2 || this.p.motionNum == 8 || this.p.motionNum == 9)
				{
					double angle = Map.getAngle(this.pos.x);
					float slopeCos = Mathf.Cos((float)angle * Mathf.PI / 180f);
					this.pos.x = this.pos.x + this.p.motionParam * slopeCos;
					this.pos.y = Map.mapY(this.pos.x);
					this.acc = new Vector3(0f, 0f, 0f);
					if (this.p.motionNum == 8)
					{
						this.rotSpd = 0f;
						base.transform.Find("Sprite").transform.rotation = GO.Rotation(Map.getAngle(this.pos.x));
					}
					if (this.p.motionNum == 9)
					{
						this.rotSpd = 0f;
						base.transform.Find("Sprite").transform.rotation = GO.Rotation(Map.getAngle(this.pos.x) + (float)((this.vel.x > 0f) ? -90 : 90));
					}
				}
				else
				{
					if (this.p.motionNum == 5)
					{
						// Type 5 spins in proportion to the simulation's x velocity.
						this.rotSpd = (float)this.p.Xvel * this.p.motionParam;
					}
					else
					{
						if (this.p.motionNum == 7)
						{
							this.rotSpd = 0f;
							base.transform.Find("Sprite").transform.rotation = GO.Rotation(-90f + 180f * Mathf.Atan2(vel.y, vel.x) / Mathf.PI);
						}
						else
						{
							if (this.p.motionNum == 10)
							{
								this.rotSpd = 0f;
								base.transform.Find("Sprite").transform.rotation = GO.Rotation(-90 + this.p.motionParam);
							}
						}
					}
				}
			}
			base.transform.Find("Sprite").Rotate(0f, 0f, this.rotSpd * -1f);
			// A particle with 25% of its lifetime left is 75% of the way from sClr to eClr.
			ParticleSystem.Particle[] particles = new ParticleSystem.Particle[this.TRAIL.particleCount];
			this.TRAIL.GetParticles(particles);
			for (int k = 0; k < particles.Length; k++)
			{
				float t = particles[k].remainingLifetime / particles[k].startLifetime;
				particles[k].position = new Vector3(particles[k].position.x, particles[k].position.y, base.transform.position.z + 0.01f);
				particles[k].color = Color.Lerp(this.sClr, this.eClr, 1f - t);
			}
			this.TRAIL.SetParticles(particles, particles.Length);
			return;
		}
		// After the flight the sprite stays hidden. Any prefab overlay is destroyed from life + 2,
		// and the object lives up to 200 more ticks so the trail can finish.
		if (this.age == this.life)
		{
			base.transform.Find("Sprite").GetComponent<Renderer>().enabled = false;
			base.transform.Find("Sprite").gameObject.SetActive(false);
			return;
		}
		if (this.age == this.life + 1)
		{
			base.transform.Find("Sprite").GetComponent<Renderer>().enabled = false;
			base.transform.Find("Sprite").gameObject.SetActive(false);
			return;
		}
		if (this.age <= this.life + 200)
		{
			base.transform.Find("Sprite").GetComponent<Renderer>().enabled = false;
			base.transform.Find("Sprite").gameObject.SetActive(false);
			if (this.projOnTop != null)
			{
				UnityEngine.Object.Destroy(this.projOnTop);
				this.projOnTop = null;
				return;
			}
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
