<?xml version="1.0" encoding="windows-1252"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="UTF-8" />
	<xsl:template match="/">
		<html><body>
			<p>Lingua: <xsl:value-of select="//language/@ISOname" /></p>
			<p>Città: <xsl:value-of select="//customerInfo/citta" /></p>
		</body></html>
	</xsl:template>
</xsl:stylesheet>
