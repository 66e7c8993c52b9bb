/*
 * Seeded pseudo-random generator of unsigned 32-bit values over a ring of 16 state words. The
 * constructor fills word i with seed plus i times 83, wrapping on overflow. Each Next call mixes
 * three ring words with xor and shifts, writes two words back, and moves the index one step
 * backwards around the ring.
 */
using System;
using core.ex;

[System.Serializable]
public class Well512 {
	private int index;
	private UInt32[] state;
	
	public Well512(uint seed) {
		index = 0;
		state = new UInt32[16];
		for(uint i = 0; i < 16; ++i) {
			state[i] = (seed + i * 83);
		}
	}
	
	public uint Next() {
		uint y = state[index];                   // 이전 값
		uint x = state[(index + 13) & 15];      // 16개 전의 값
		uint z = y ^ x ^ (y << 16) ^ (x << 15);
		x = state[(index + 9) & 15];
		x ^= (x >> 11);
		
		y = state[index] = z ^ x;               // 최신값을 y로 담고 state에 최신값을 저장
		uint a = y ^ ((y << 5) & 3661901092u);
		// Adding 15 and masking with 15 steps back by one, so index 0 wraps to 15.
		index = (index + 15) & 15;
		
		y = state[index];
		state[index] = y ^ z ^ a ^ (y << 2) ^ (z << 18) ^ (x << 28);
		return state[index];
	}
}
