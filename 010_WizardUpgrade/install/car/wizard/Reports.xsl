<?xml version="1.0" encoding="windows-1252"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="UTF-8" />
	<xsl:template match="/root">
		<html><body>
			<h1>Configurazione</h1>
			<p>Città: <xsl:value-of select="customerInfo/citta" /></p>
			<p>Autodiagnosi: <xsl:value-of select="autodiagnosis/product/@name" /></p>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
