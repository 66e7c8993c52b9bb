// A villain's grade, as the settings' persuade table keys it, is a hero grade: (DRHeroGrade)key gives
// the HeroGrade of that id.
global using DRHeroGrade = HeroGrade;
