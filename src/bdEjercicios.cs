/*
 * Builds five in-memory banks of multiple-choice answers. Each bank is a list of jercicioMini
 * records, and each record holds four answer texts plus the number of the correct one.
 * jercicioMini.Verficar compares a button number against that correct number. Start fills every
 * list in a fixed order: three blank placeholders first, then three entries per exercise number. A
 * record's index can therefore be worked out from its exercise number and its place within the
 * group. The lists stay empty until Start has run, so any code reading these public fields must
 * run after it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds data only: there is no Update, and checking an answer is done by calling Verficar on a
/// record.
/// </summary>
public class bdEjercicios : MonoBehaviour {
	
	/// <summary>
	/// After Start this list has 33 entries: 3 placeholders plus exercises 1 to 10 with three
	/// entries each, so exercise n sits at indices 3n to 3n+2. Lists 2, 3 and 4 end with the same
	/// shape, while list 5 runs to exercise 15 and ends with 48 entries.
	/// </summary>
	public List <jercicioMini> ejerciciosNo1= new List<jercicioMini> ();
	public List <jercicioMini> ejerciciosNo2= new List<jercicioMini> ();
	public List <jercicioMini> ejerciciosNo3= new List<jercicioMini> ();
	public List <jercicioMini> ejerciciosNo4= new List<jercicioMini> ();
	public List <jercicioMini> ejerciciosNo5= new List<jercicioMini> ();

	/// <summary>
	/// Start only appends and never clears. The 3n+k layout holds only if the lists are empty when
	/// it begins and it runs once per component, as Unity does; entries added before it would shift
	/// every index.
	/// </summary>
	void Start () {
		
		// These three placeholders (exercise 0, blank texts, correct answer 0) fill indices 0 to
		// 2, so the first real entry lands at index 3 and index 3n+k lines up with exercise n.
		// With Rcorrecta 0, Verficar returns true for them only when passed 0.
		ejerciciosNo1.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo1.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo1.Add (new jercicioMini(0,"","","","",0));	

		// Exercise 1 takes indices 3 to 5, and within a group the order of the Add calls is the
		// order of the indices. The last argument counts from 1: here 3 selects respuesta3, the
		// third string.
		ejerciciosNo1.Add (new jercicioMini(1,"$ 3250",	"$ 2155","$ 3150  ","$ 4800 ",3));	
		ejerciciosNo1.Add (new jercicioMini(1,"Libra de arroz",	"Litro de aceite",	"Libra de Lentejas","Litro de leche",4));
		ejerciciosNo1.Add (new jercicioMini(1,"$ 1850",			"$ 1780",			"$ 1950",	"$ 1470",3));

		ejerciciosNo1.Add (new jercicioMini(2,"Peras",		"Bananos", "Pinas ","Manzanas",3));
		ejerciciosNo1.Add (new jercicioMini(2,"Fresas",		"Bananos", "Manzanas","Peras",1));
		// Extra or trailing spaces in answer texts are stored exactly as written; they never
		// affect Verficar, which compares only numbers.
		ejerciciosNo1.Add (new jercicioMini(2,"17 Manzanas","10  Manzanas", "14  Manzanas","5  Manzanas ",4));

		ejerciciosNo1.Add (new jercicioMini(3,"19 Canicas",		"16  Canicas ", "32 Canicas","18 Canicas",2));
		ejerciciosNo1.Add (new jercicioMini(3,"10 Canicas",		"2 Canicas","7 Canicas","8 Canicas",4));
		ejerciciosNo1.Add (new jercicioMini(3,"4 Canicas",		"3 Canicas","8 Canicas","5 Canicas",3));

		// Worked example: exercise 4 of this list sits at indices 12, 13 and 14. The entry at 12
		// has Rcorrecta 2, so Verficar(2) returns true and Verficar(3) returns false.
		ejerciciosNo1.Add (new jercicioMini(4,"17 Libros",	"15 Libros","13 Libros","14 Libros",2));	
		ejerciciosNo1.Add (new jercicioMini(4,"4 Libros",	"10 Libros","8 Libros","5 Libros",4));
		ejerciciosNo1.Add (new jercicioMini(4,"Matemáticas","Lenguaje",	"Ciencias Naturales","Dibujo",4));

		ejerciciosNo1.Add (new jercicioMini(5,"Cerdos",	"Gallinas",	"Perros","Ovejas",2));	
		ejerciciosNo1.Add (new jercicioMini(5,"Ovejas",	"Cerdos",	"Perros","Gallinas",3));
		ejerciciosNo1.Add (new jercicioMini(5,"28 ovejas","34 ovejas","37 ovejas","30 ovejas",4));

		ejerciciosNo1.Add (new jercicioMini(6,"Triangulo Verde","Círculo Rojo","Cuadro Azul","Circulo Verde",2));	
		ejerciciosNo1.Add (new jercicioMini(6,"Café","Azul","Verde","Rojo",3));
		ejerciciosNo1.Add (new jercicioMini(6,"Café ","Rojo","Verde","Azul",1));

		ejerciciosNo1.Add (new jercicioMini(7,"Combo 4",		"Combo1 o combo2",	"Combo2 o Combo3", "Cualquier Combo",2));	
		ejerciciosNo1.Add (new jercicioMini(7,"Combo1",			"Combo2 o Combo3 ",	"Combo2 o Combo4 ","Combo4",1));
		ejerciciosNo1.Add (new jercicioMini(7,"$ 14800",		"$ 22000","$ 18000",	"$ 15000 ",4));

		ejerciciosNo1.Add (new jercicioMini(8,"$6 pesos", "$7 pesos","$10 pesos",	"$12 pesos",1));	
		ejerciciosNo1.Add (new jercicioMini(8,"$9 pesos", "$4 pesos","$6 pesos", 	"$3 pesos",2));
		ejerciciosNo1.Add (new jercicioMini(8,"17 bombones","11 Bombones","14 Bombones",	"10 Bombones ",4));

		ejerciciosNo1.Add (new jercicioMini(9,"Bono $6000",	"Bono $1000",	"Bono $5000","Bono $2000",4));	
		ejerciciosNo1.Add (new jercicioMini(9,"$ 7000",		"$ 6000",		"$ 12000",	"$ 8000",2));
		ejerciciosNo1.Add (new jercicioMini(9,"$ 8000",		"$ 4500",		"$ 6000", 	"$ 3500",1));

		ejerciciosNo1.Add (new jercicioMini(10,"Casa 51","Casa 200","Casa 101", 	"Casa120",3));	
		ejerciciosNo1.Add (new jercicioMini(10,"8 casas","17 casas","5 casas",	"7 Casas",4));
		ejerciciosNo1.Add (new jercicioMini(10,"Uno en uno", "Cien en cien","Cuatro en cuatro",	"Diez en Diez",1));


		// List 2 follows the same layout as list 1: three placeholders, then exercises 1 to 10 at
		// indices 3n to 3n+2, for 33 entries in all.
		ejerciciosNo2.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo2.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo2.Add (new jercicioMini(0,"","","","",0));	

		ejerciciosNo2.Add (new jercicioMini(1,"4 contenedores","9 contenedores", "7 contenedores ","1 contenedores",3));
		ejerciciosNo2.Add (new jercicioMini(1,"700 Latas","850 Latas","453 Latas","900 Latas",1));
		ejerciciosNo2.Add (new jercicioMini(1,"2 Centenas","8 Centenas","3 Centenas","7 Centenas ",4));

		ejerciciosNo2.Add (new jercicioMini(2,"3 Contenedores","8 Contenedores","5 Contenedores","2 Contenedores",1));
		ejerciciosNo2.Add (new jercicioMini(2,"4 Camaras","5 Camaras ","1 Camara  ","3 Camaras",3));
		ejerciciosNo2.Add (new jercicioMini(2,"8 Postes ","3 Postes ","1 Poste ","2 Postes",4));

		ejerciciosNo2.Add (new jercicioMini(3,"9 Juguetes ","10 juguetes","7 juguetes","5 Juguetes ",1));
		ejerciciosNo2.Add (new jercicioMini(3,"5 veces","2 veces","9 veces","3 veces ",4));
		ejerciciosNo2.Add (new jercicioMini(3,"Carro","Barco ","Tren","Avión",2));

		ejerciciosNo2.Add (new jercicioMini(4,"B2","D1","A4","C1",2));	
		ejerciciosNo2.Add (new jercicioMini(4,"B2","D1","A8","B3",1));	
		ejerciciosNo2.Add (new jercicioMini(4,"C5","B2","D1","C4",4));	

		ejerciciosNo2.Add (new jercicioMini(5,"Ambala","Nacional","Jordán","Salado",2));	
		ejerciciosNo2.Add (new jercicioMini(5,"Ambala","Belén","Salado","Jordán",4));	
		ejerciciosNo2.Add (new jercicioMini(5,"Belén","Jordán","Ambala","Salado",1));	

		ejerciciosNo2.Add (new jercicioMini(6,"150m","240m","170m","220m",2));	
		ejerciciosNo2.Add (new jercicioMini(6,"Parque Tumaco","Parque Central ","Parque Lindo","Parque Belén",2));	
		ejerciciosNo2.Add (new jercicioMini(6,"580 metros", "650 metros","600 metros","490 metros",3));	

		ejerciciosNo2.Add (new jercicioMini(7,"Aron","Sara","Samuel","Sonia",3));	
		ejerciciosNo2.Add (new jercicioMini(7,"$628 pesos","$512 pesos","$614 pesos","$717 pesos",3));	
		ejerciciosNo2.Add (new jercicioMini(7,"$681 pesos","$520 pesos","$580 pesos","$569 pesos ",4));


		ejerciciosNo2.Add (new jercicioMini(8,"350 Arboles", "225 Arboles","200 Arboles ", "180 Arboles",3));
		ejerciciosNo2.Add (new jercicioMini(8,"$ 23000","$ 50000","$ 18000",	"$ 20000 ",4));
		ejerciciosNo2.Add (new jercicioMini(8,"600 Horas ", "550 Horas","800 Horas",	"630 Horas",1));

		ejerciciosNo2.Add (new jercicioMini(9,"15 Boletas",	"40 Boletas","25 Boletas","20 Boletas",4));	
		ejerciciosNo2.Add (new jercicioMini(9,"32 Boletas", "20 Boletas","34 Boletas","25 Boletas",2));	
		ejerciciosNo2.Add (new jercicioMini(9,"$1800 Dólares", "$2000 Dólares","$2500 Dólares","$2200 Dólares",2));	

		ejerciciosNo2.Add (new jercicioMini(10,"63 Estudiantes",	"78 Estudiantes","93 Estudiantes", 	"70 Estudiantes",4));	
		// Exercise 10 fills indices 30 to 32, so 32 is the highest valid index in list 2.
		ejerciciosNo2.Add (new jercicioMini(10,"15 Estudiantes", "30 Estudiantes","12 Estudiantes","16 Estudiantes",1));	
		ejerciciosNo2.Add (new jercicioMini(10,"3 Estudiantes",	"5 Estudiantes ","2 Estudiantes","8 Estudiantes",2));


		// List 3 again starts with three placeholders and covers exercises 1 to 10 at indices 3n
		// to 3n+2.
		ejerciciosNo3.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo3.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo3.Add (new jercicioMini(0,"","","","",0));	

		ejerciciosNo3.Add (new jercicioMini(1,"Cinco trenes","Seis trenes","Cuatro trenes","Ocho trenes",3));	
		ejerciciosNo3.Add (new jercicioMini(1,"Once trenes","Nueve trenes","Doce trenes","Ocho trenes",2));	
		ejerciciosNo3.Add (new jercicioMini(1,"Veinte trenes","Diez trenes","Dos trenes","Cuatro trenes",1));	

		ejerciciosNo3.Add (new jercicioMini(2,"Talla 20","Talla 22","Talla 24","Talla 26",2));
		ejerciciosNo3.Add (new jercicioMini(2,"Talla 20","Talla 22","Talla 24","Talla 26",4));
		ejerciciosNo3.Add (new jercicioMini(2,"Tallas 22, 24 y 28","Tallas 22, 28 y 26","Tallas 28, 26 y 24","Tallas 26, 22 y 24",3));

		ejerciciosNo3.Add (new jercicioMini(3,"44 rebotes ","40 rebotes ","42 rebotes ","46 rebotes ",3));
		ejerciciosNo3.Add (new jercicioMini(3,"180 Rebotes","190 Rebotes","210 Rebotes","185 Rebotes",1));
		ejerciciosNo3.Add (new jercicioMini(3,"650 Rebotes","655 Rebotes","660 Rebotes","665 Rebotes",2));

		ejerciciosNo3.Add (new jercicioMini(4,"$830 pesos","$800 pesos","$820 pesos","$850 pesos",2));	
		ejerciciosNo3.Add (new jercicioMini(4,"$380 pesos","$820 pesos","$150 pesos","$990 pesos*",4));	
		ejerciciosNo3.Add (new jercicioMini(4,"Le faltan $100","Si le alcanza","No le alcanza","Le faltan $50",3));	

		ejerciciosNo3.Add (new jercicioMini(5,"730 láminas","703 láminas","731 láminas","721 láminas",3));	
		ejerciciosNo3.Add (new jercicioMini(5,"740 láminas","781 láminas","642 láminas","746 láminas",4));	
		ejerciciosNo3.Add (new jercicioMini(5,"183 láminas","184 láminas","180 láminas","172 láminas",2));	

		ejerciciosNo3.Add (new jercicioMini(6,"Decimo","Duodécimo","Undécimo","Decimo tercero",3));	
		ejerciciosNo3.Add (new jercicioMini(6,"Vigésimo sexto","Décimo quinto","Duodécimo","Undécimo",2));	
		ejerciciosNo3.Add (new jercicioMini(6,"Vigésimo primero","Vigésimo","Décimo noveno","No  existe",2));	

		ejerciciosNo3.Add (new jercicioMini(7,"$ 13100","$ 12100","$ 13000","$ 12900",1));	
		ejerciciosNo3.Add (new jercicioMini(7,"$ 41100","$ 43100","$ 42900","$ 41300",2));	
		ejerciciosNo3.Add (new jercicioMini(7,"$ 41000","$ 40000","$ 39000","$ 38000",4));	
		
		ejerciciosNo3.Add (new jercicioMini(8,"Premium","Plus","Diesel","Premium y Plus",1));	
		ejerciciosNo3.Add (new jercicioMini(8,"Diesel","Premium","Premium y Diesel","Plus",2));	
		ejerciciosNo3.Add (new jercicioMini(8,"$ 27490  ","$ 12090","$ 6920","$ 15030",1));	
		
		ejerciciosNo3.Add (new jercicioMini(9,"350 Arboles", "225 Arboles","200 Arboles ", "180 Arboles",3));
		ejerciciosNo3.Add (new jercicioMini(9,"$ 23000","$ 50000","$ 18000",	"$ 20000",4));
		ejerciciosNo3.Add (new jercicioMini(9,"600 Horas ", "550 Horas","800 Horas",	"630 Horas",1));

		ejerciciosNo3.Add (new jercicioMini(10,"150 m", "240 m ","170 m",	"220 m",2));
		ejerciciosNo3.Add (new jercicioMini(10,"Parque Tumaco","Parque Central ","Parque Lindo","Parque Belén",2));	
		ejerciciosNo3.Add (new jercicioMini(10,"580 metros", "650 metros","600 metros","490 metros",3));	



		// List 4 uses the same three-placeholder start and the same ten groups of three, ending at
		// index 32.
		ejerciciosNo4.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo4.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo4.Add (new jercicioMini(0,"","","","",0));	

		// Times, ranges and parentheses are just parts of the answer strings; nothing here parses
		// them or compares them as numbers.
		ejerciciosNo4.Add (new jercicioMini(1,"09:00 pm (21:00)","08:00 pm (20:00)","10:00 pm (22:00)","07:00 pm (19:00)",1));	
		ejerciciosNo4.Add (new jercicioMini(1,"17:00 a 22:00","17:00 a 23:30","17:00 a 23:45","16:30 a 23:00",4));	
		ejerciciosNo4.Add (new jercicioMini(1,"15:30 a 16:30","15:00 a 16:00","16:30 a 17:30","Ninguna de las anteriores",4));	

		ejerciciosNo4.Add (new jercicioMini(2,"300 Estudiantes","190 Estudiantes","160 Estudiantes","180 Estudiantes",1));	
		ejerciciosNo4.Add (new jercicioMini(2,"144m cuadrados","225m cuadrados","125m cuadrados ","90m cuadrados",2));	
		ejerciciosNo4.Add (new jercicioMini(2,"125 m cuadrados ","70 m cuadrados","75 m cuadrados","85 m cuadrados",1));	

		ejerciciosNo4.Add (new jercicioMini(3,"21 Caramelos","27 Caramelos","24 Caramelos","23 Caramelos",3));	
		ejerciciosNo4.Add (new jercicioMini(3,"21 Caramelos","45 Caramelos","30 Caramelos","22 Caramelos",2));	
		ejerciciosNo4.Add (new jercicioMini(3,"8 Caramelos","6 Caramelos","12 Caramelos","10 Caramelos",2));	

		ejerciciosNo4.Add (new jercicioMini(4,"Cinco (5)","Seis (6)","Cuatro (4)","Ocho (8)",3));	
		ejerciciosNo4.Add (new jercicioMini(4,"Nueve (9)","Diez  (10)","Doce (12)","Ocho (8)",1));	
		ejerciciosNo4.Add (new jercicioMini(4,"Veinte y uno","Veinte y dos","Diez y nueve","Veinte",4));	

		ejerciciosNo4.Add (new jercicioMini(5,"$200 pesos","$400 pesos","$300 pesos","$500 pesos",2));	
		ejerciciosNo4.Add (new jercicioMini(5,"$650 pesos","$700 pesos","$450 pesos","$900 pesos",4));	
		ejerciciosNo4.Add (new jercicioMini(5,"$500 pesos","$800 pesos","$100 pesos","$700 pesos",4));	

		ejerciciosNo4.Add (new jercicioMini(6,"Es, Ed y Ju","Ed, Es y Om","Om, Ed y Jo","Ed, Es y Jo",2));	
		ejerciciosNo4.Add (new jercicioMini(6,"105.05 segundos","105 segundos","106 segundos","150 segundos",1));	
		ejerciciosNo4.Add (new jercicioMini(6,"Om-Ed- Jo -Es-Ju","Ed-Jo-Ju-Es-Om","Jo-Ed-Om-Ju-Es","Es-Jo-Ed-Om-Ju",4));	

		ejerciciosNo4.Add (new jercicioMini(7,"Talla 20","Talla 22","Talla 24","Talla 26",2));	
		ejerciciosNo4.Add (new jercicioMini(7,"Talla 31","Talla 22","Talla 24","Talla 26",4));	
		ejerciciosNo4.Add (new jercicioMini(7,"Tallas 22, 28 y 26","Tallas 26, 28 y 24","Tallas 28, 26 y 24","Tallas 26, 22 y 24",1));	

		ejerciciosNo4.Add (new jercicioMini(8,"44 Rebotes","40 Rebotes","42 Rebotes","46 Rebotes",3));	
		ejerciciosNo4.Add (new jercicioMini(8,"180 Rebotes ","190 Rebotes","210 Rebotes","185 Rebotes",1));	
		ejerciciosNo4.Add (new jercicioMini(8,"650 rebotes","655 rebotes","660 rebotes","665 rebotes",2));	

		ejerciciosNo4.Add (new jercicioMini(9,"$830 pesos","$800 pesos","$820 pesos","$850 pesos",2));	
		ejerciciosNo4.Add (new jercicioMini(9,"$380 pesos","$820 pesos","$150 pesos","$990 pesos",4));	
		ejerciciosNo4.Add (new jercicioMini(9,"Le faltan $100","Si le alcanza","No le alcanza","Le faltan $50",3));	

		ejerciciosNo4.Add (new jercicioMini(10,"730 láminas","703 láminas","731 láminas","721 láminas",3));	
		ejerciciosNo4.Add (new jercicioMini(10,"740 láminas","781 láminas","642 láminas","746 láminas",4));	
		ejerciciosNo4.Add (new jercicioMini(10,"183 láminas","184 láminas","180 láminas","194 láminas",2));	



		// List 5 keeps the three-placeholder start but runs to exercise 15, giving 48 entries.
		ejerciciosNo5.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo5.Add (new jercicioMini(0,"","","","",0));	
		ejerciciosNo5.Add (new jercicioMini(0,"","","","",0));	

		ejerciciosNo5.Add (new jercicioMini(1,"1 mes ","2 meses","3 meses ","4 meses",2));	
		ejerciciosNo5.Add (new jercicioMini(1,"29 cm X 24 cm","41 cm X 37 cm","14 cm X 73 cm","56 cm X 42 cm",2));	
		ejerciciosNo5.Add (new jercicioMini(1,"60 cm de altura","45 cm de altura","70 cm de altura","35 cm de altura",1));	

		ejerciciosNo5.Add (new jercicioMini(2,"133 helados","102 helados ","142 helados","396 helados",4));	
		ejerciciosNo5.Add (new jercicioMini(2,"93 helados","122 helados","99 helados","396 helados s",3));	
		ejerciciosNo5.Add (new jercicioMini(2,"Más de $650.000 ","Entre $500.000 y $600.000","Menos de $300.000","Más de $950.000",2));	

		ejerciciosNo5.Add (new jercicioMini(3,"La balanza", "El decámetro","El cronometro", "La regla",3));	
		ejerciciosNo5.Add (new jercicioMini(3,"Pesar una silla","Medir un cuaderno","Dibujar un círculo","Tomar un tiempo",1));	
		ejerciciosNo5.Add (new jercicioMini(3,"La regla","El compas","La balanza","El decámetro ",4));	

		ejerciciosNo5.Add (new jercicioMini(4,"15  km","5 km","10 km","25 km",3));	
		ejerciciosNo5.Add (new jercicioMini(4,"325 km","225 km","155 km","250 km",2));	
		ejerciciosNo5.Add (new jercicioMini(4,"34 km","45 km","55 km","70 km",2));	

		ejerciciosNo5.Add (new jercicioMini(5,"7 billetes ","3 billetes","12 billetes ","9 billetes ",4));	
		ejerciciosNo5.Add (new jercicioMini(5,"78 billetes ","98 billetes","89 billetes","53 billetes ",2));	
		ejerciciosNo5.Add (new jercicioMini(5,"17 billetes ","89 billetes ","49 billetes ","50 billetes ",3));	

		ejerciciosNo5.Add (new jercicioMini(6,"2611 US","3012 US","3238 US","2238 US",1));	
		ejerciciosNo5.Add (new jercicioMini(6,"2138 US","3248 US","3012 US","3138 US",3));	
		ejerciciosNo5.Add (new jercicioMini(6,"3238 US","2138 US","1428 US","2238 US ",4));	

		ejerciciosNo5.Add (new jercicioMini(7,"2500 personas ","7238 personas","5991 personas","6300 personas ",4));	
		ejerciciosNo5.Add (new jercicioMini(7,"2500 personas ","7875 personas","5500 personas","6319 personas",2));	
		ejerciciosNo5.Add (new jercicioMini(7,"4500 personas ","7256 personas","5000 personas","4846 personas",4));	

		ejerciciosNo5.Add (new jercicioMini(8,"7 días ","8 días ","3 días","10 días",2));	
		ejerciciosNo5.Add (new jercicioMini(8,"5 días","8 días","6 días ","7 días",3));	
		ejerciciosNo5.Add (new jercicioMini(8,"12 días","18 días","9 días","7 días",1));	

		ejerciciosNo5.Add (new jercicioMini(9,"680 personas","720 personas ","130 personas","460 personas",2));	
		ejerciciosNo5.Add (new jercicioMini(9,"2800 personas","13035 personas","11520 personas","4680 personas",3));	
		ejerciciosNo5.Add (new jercicioMini(9,"8600 personas","2880 personas","1440 personas","460 personas",2));	

		ejerciciosNo5.Add (new jercicioMini(10,"62 metros","41 metros","32 metros","15 metros",3));	
		ejerciciosNo5.Add (new jercicioMini(10,"37 metros","41 metros","32metros","85 metros",1));	
		ejerciciosNo5.Add (new jercicioMini(10,"41 metros", "62 metros","23metros","33 metros",4));	

		// Exercises 11 to 15 exist only in this list. In lists 1 to 4, an index of 3n+k for any n
		// above 10 would be past their last index of 32.
		ejerciciosNo5.Add (new jercicioMini(11,"IBAGUÉ","RIOHACHA","BOGOTÁ","MEDELLÍN",3));	
		ejerciciosNo5.Add (new jercicioMini(11,"CALI","CÚCUTA","RIOHACHA","MEDELLÍN",4));	
		ejerciciosNo5.Add (new jercicioMini(11,"300 mililitros","120 mililitros","350 mililitros","400 mililitros",1));	

		ejerciciosNo5.Add (new jercicioMini(12,"13 Vendedores","5 Vendedores","9  Vendedores ", "12 Vendedores",3));	
		ejerciciosNo5.Add (new jercicioMini(12,"6 Vendedores","9 Vendedores","12 Vendedores ","4 Vendedores",1));	
		ejerciciosNo5.Add (new jercicioMini(12,"$64.256","$564.362","$664.198",	" $564.160",4));	

		ejerciciosNo5.Add (new jercicioMini(13,"$50 millones", "$40 millones", "$20 millones", "$35 millones ",1));	
		ejerciciosNo5.Add (new jercicioMini(13,"Lunes y domingo", "Martes, Sábado","Martes, Miércoles y jueves","Martes y Sábado",3));	
		ejerciciosNo5.Add (new jercicioMini(13,"Lunes ", "Sábado","Viernes", "Martes",3));	

		ejerciciosNo5.Add (new jercicioMini(14,"1894", "1860","2560","3810",2));	
		ejerciciosNo5.Add (new jercicioMini(14,"$1.359.000", "$8.370.000","$4.470.000", "$7.394.000",2));	
		ejerciciosNo5.Add (new jercicioMini(14,"$4.359.000", "$6.376.000","$4.185.000", "$9.394.000",3));	

		// Exercise 15 closes list 5 at indices 45 to 47. The entry at 47 has Rcorrecta 1, so only
		// the number 1 makes its Verficar return true.
		ejerciciosNo5.Add (new jercicioMini(15,"7 Pizzas", "3 Pizzas","15 Pizzas","4 Pizzas",4));	
		ejerciciosNo5.Add (new jercicioMini(15,"7 Porciones", "8 Porciones","5 Porciones","6 Porciones",4));	
		ejerciciosNo5.Add (new jercicioMini(15,"$2000", "$1500","$3000", "$2500",1));	
	}

} 
/// <summary>
/// A plain C# class rather than a MonoBehaviour, so records are created with new and kept only by
/// the lists that hold them. One record stands for one question: its exercise number, four answer
/// texts and the 1-based position of the correct text.
/// </summary>
public class jercicioMini{
	
	/// <summary>
	/// Set to 0 for placeholders. Index lookups rely on list position, not on this field, although
	/// the two agree for every entry Start adds.
	/// </summary>
	public int ejercicio;
	public string respuesta1;
	public string respuesta2;
	public string respuesta3;
	public string respuesta4;
	public string respuesta5;
	/// <summary>
	/// A 1-based choice among respuesta1 to respuesta4. The data here uses 1 to 4, and 0 only for
	/// placeholders; nothing checks the range, so any int is accepted.
	/// </summary>
	public int Rcorrecta;

	/// <summary>
	/// Copies the arguments into the fields with no checks: empty texts and any correct-answer
	/// number are accepted, as the placeholders show.
	/// </summary>
	public jercicioMini(int numEjercicio, string newRespuesta1,string newRespuesta2,string newRespuesta3,string newRespuesta4,int newRcorrecta){
		ejercicio=numEjercicio;
	 	respuesta1 = newRespuesta1;
		respuesta2= newRespuesta2;
		respuesta3= newRespuesta3;
		respuesta4= newRespuesta4;
		Rcorrecta= 	newRcorrecta;	
	}
	//metodo que compara las respuesta pasandole como parametro la respuesta del usuario que es dada por el boton
	public bool Verficar(int RespuestaUsuario){
		// Plain integer equality. For example, 4 against Rcorrecta 4 gives true, and any other
		// value, including 0 or a negative, gives false unless it equals Rcorrecta.
		if(Rcorrecta==RespuestaUsuario)
			return true;
		
		return false;
	}

}
