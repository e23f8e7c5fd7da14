<db>
	<usoBBDD.Ciclista nombre="Heras" edad="38"/>
	<usoBBDD.Ciclista nombre="Freire" edad="34"/>
	<usoBBDD.Ciclista nombre="Valverde" edad="30"/>
	<usoBBDD.Ciclista nombre="Contador" edad="24"/>
	<usoBBDD.Ciclista nombre="Olano" edad="38"/>
</db>
