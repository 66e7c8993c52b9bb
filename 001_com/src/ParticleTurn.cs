/*
 * Adapts a ParticleElement to a sequence turn: Play passes the callback on, Rewind and Stop both
 * stop it, and Skip skips it.
 */
using UnityEngine;
using com.evlalix.effect;
using valvanor.anim;
using System;

public class ParticleTurn : SeqTurn {
	ParticleElement p;

	public ParticleTurn(ParticleElement obj){
		this.p=obj;
	}

	#region ITurn implementation

	public void Play (Action callback)
	{
		p.Play(callback);
	}

	public void Rewind ()
	{
		p.Stop();
	}

	public void Skip ()
	{
		p.Skip();
	}

	public void Stop ()
	{
		p.Stop();
	}

	#endregion

	public override string ToString(){
		return "Particle "+p.name;
	}
}
